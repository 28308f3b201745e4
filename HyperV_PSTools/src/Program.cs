/*
 * Checks whether libssl.so.1.0.0, needed by PowerShell's libmi.so, resolves to a system copy, and
 * if not, links the system's other libssl and libcrypto versions under the 1.0.0 names. Main
 * parses ldd output to find the system library folder and decide whether a link is needed, then
 * lists that folder and runs ln. Every external command goes through RunCmd, which returns only
 * standard output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace HyperV_PSTools
{
    class Program
    {
        static void Main(string[] args)
        {
            string powershellRootPath = "/opt/microsoft/powershell/7";

            string libmiPath = powershellRootPath + "/libmi.so";

            // ldd prints each dependency as a tab-indented "name => path (address)" line; lines
            // without "=>" are skipped below.
            var output = RunCmd("ldd", libmiPath);

            var lines = output.Split('\n');
            string libsslPath = "";
            bool isFindNotFound = false;
            foreach (var item in lines)
            {
                if (item.IndexOf("=>") < 0)
                {
                    continue;
                }

                // For "\tlibssl.so.1.0.0 => /opt/x/libssl.so.1.0.0 (0x7f)", fields[0] is the
                // tab-prefixed name, fields[1] is "=>" and fields[2] is the resolved path, or
                // "not" when unresolved.
                var fields = item.Split(' ');
                if (string.IsNullOrEmpty(libsslPath) && fields[2].LastIndexOf("/") >= 0)
                {
                    // The system library folder is taken from the first resolved dependency, e.g.
                    // "/usr/lib/x86_64-linux-gnu/libc.so.6" gives "/usr/lib/x86_64-linux-gnu";
                    // a "not found" line holds no path and is passed over.
                    libsslPath = fields[2].Substring(0, fields[2].LastIndexOf("/"));
                }
                if (fields[0].Trim() != "libssl.so.1.0.0")
                {
                    continue;
                }

                // A libssl resolved inside the PowerShell folder only counts as present if the
                // system folder also holds a file of that name.
                if (fields[2].Trim() == (powershellRootPath + "/" + fields[0].Trim()))
                {
                    string str = RunCmd("ls", libsslPath + "/libssl.so.1.0.0");
                    if (string.IsNullOrEmpty(str))
                    {
                        Console.WriteLine("    -->findssl is null");
                    }
                    if (!(str.Trim().EndsWith("libssl.so.1.0.0")))
                    {
                        isFindNotFound = true;
                    }
                }
                else if (item.ToLower().IndexOf("not found") > 0)
                {
                    // Reached when ldd reports libssl.so.1.0.0 as unresolved.
                    Console.WriteLine("    -->path not found");
                    isFindNotFound = true;
                }
            }
            Console.WriteLine("Need link?:" + (isFindNotFound ? "true" : "false"));
            // Nothing is linked when libssl.so.1.0.0 was resolved or not listed at all.
            if (!isFindNotFound)
            {
                return;
            }
            List<string> libPrefixes = new List<string>() { "libssl.so.", "libcrypto.so." };
            foreach (var libPrefix in libPrefixes)
            {
                var sslpath = RunCmd("ls", libsslPath + " | grep " + libPrefix);
                foreach (var line in sslpath.Split("\n"))
                {
                    if (line.Trim().IndexOf(libPrefix + "1.0.0") >= 0)
                    {
                        Console.WriteLine("  --->find ssl1.0");
                    }
                    else if (line.Trim().IndexOf(libPrefix) >= 0)
                    {
                        // The first listed entry with another version, e.g. "libssl.so.1.1",
                        // becomes the source of a libssl.so.1.0.0 link; the break limits each
                        // prefix to one link.
                        Console.WriteLine("  --->" + line);
                        string str = libsslPath + "/" + line.Trim() + " " + libsslPath + "/" + libPrefix + "1.0.0";
                        Console.WriteLine(str);
                        RunCmd("ln", libsslPath + "/" + line.Trim() + " " + libsslPath + "/" + libPrefix + "1.0.0");
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Starts the command without a shell, waits up to 500 ms, then reads standard output to
        /// its end; standard error is redirected but never read.
        /// </summary>
        private static string RunCmd(string fileName, string argument)
        {
            var p = new Process();
            p.StartInfo = new ProcessStartInfo()
            {
                FileName = fileName,
                Arguments = argument,
                WorkingDirectory = Environment.CurrentDirectory,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };

            p.Start();
            p.WaitForExit(500);
            string result = p.StandardOutput.ReadToEnd();
            p.Close();

            // Any exception from Kill is swallowed, so the output is returned regardless.
            try
            {
                p.Kill();
            }
            catch
            {
            }

            return result;
        }
    }
}
