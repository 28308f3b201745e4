/*
 * Runs the built HyperV_PSTools tool on a Linux machine that has no PowerShell libmi.so. While
 * libmi is absent the tool must report no need for links. The test then builds a throwaway
 * libmi.so that depends on a missing libssl.so.1.0.0. The tool must then report the need and
 * create the libssl and libcrypto links in the system library directory. Everything the test made
 * is removed afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class HyperVPSToolsTests
    {
        const string PowerShellDir = "/opt/microsoft/powershell/7";
        const string LibMi = PowerShellDir + "/libmi.so";

        static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true, RedirectStandardError = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        static string RunTool()
        {
            return Run("dotnet", Path.Combine(AppContext.BaseDirectory, "HyperV_PSTools.dll"));
        }

        [Fact]
        public void ReportsAndMakesTheSslLinksOnlyWhenLibmiMissesThem()
        {
            // A real PowerShell install is left untouched; the test runs only where it can create
            // and delete libmi.so itself.
            if (File.Exists(LibMi))
                return;
            Assert.Contains("Need link?:false", RunTool());

            string work = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(work + "/s.c", "int ssl_dummy(void){return 0;}");
            File.WriteAllText(work + "/m.c", "int mi(void){return 0;}");
            // The soname makes libmi record libssl.so.1.0.0 as a dependency, and --no-as-needed
            // keeps that entry even though nothing uses it. The -lm option gives ldd a resolved
            // libm line from which to find the system library directory.
            Run("gcc", $"-shared -fPIC -o {work}/libssl.so.1.0.0 -Wl,-soname,libssl.so.1.0.0 {work}/s.c");
            // Remembers the highest directory this test creates, or null if both already exist, so
            // cleanup deletes only what the test added.
            string madeDirs = Directory.Exists("/opt/microsoft") ? (Directory.Exists(PowerShellDir) ? null : PowerShellDir) : "/opt/microsoft";
            Directory.CreateDirectory(PowerShellDir);
            Run("gcc", $"-shared -fPIC -o {LibMi} {work}/m.c -Wl,--no-as-needed {work}/libssl.so.1.0.0 -lm");
            File.Delete(work + "/libssl.so.1.0.0");
            string ldd = Run("ldd", LibMi);
            // 13 is the length of "libm.so.6 => ", so the substring starts at libm's resolved
            // path, which ends at the next space.
            string libm = ldd.Substring(ldd.IndexOf("libm.so.6 => ") + 13).Split(' ')[0];
            string systemDir = Path.GetDirectoryName(libm);
            string[] links = { systemDir + "/libssl.so.1.0.0", systemDir + "/libcrypto.so.1.0.0" };
            // If either link already exists, the tool's creating it cannot be observed, so the
            // test stops there and leaves the links in place.
            bool linksWereThere = Array.Exists(links, File.Exists);
            try
            {
                if (linksWereThere)
                    return;
                Assert.Contains("libssl.so.1.0.0 => not found", ldd);

                Assert.Contains("Need link?:true", RunTool());

                Assert.All(links, l => Assert.True(File.Exists(l), l));
            }
            finally
            {
                if (!linksWereThere)
                    foreach (var l in links)
                        File.Delete(l);
                File.Delete(LibMi);
                if (madeDirs != null)
                    Directory.Delete(madeDirs, true);
                Directory.Delete(work, true);
            }
        }
    }
}
