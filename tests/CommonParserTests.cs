/*
 * Pins down the parsing and helper rules of the shared Hyper-V common library. It checks how
 * WmiResult and PSParser turn command output into records, and that LogManager keeps whole entries
 * when threads write at once. It also checks how WmiCredential builds its account string, and how
 * WelbelorEnum and Utils turn error codes and times into values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using WELBELOR.HyperV.Common;
using Xunit;

namespace Tests
{
    public class CommonParserTests
    {
        [Fact]
        public void WmiResultReadsHeaderRowsAndNullMarkers()
        {
            // The first line is skipped and the second is the pipe-separated header. Column lookup
            // ignores case, and both NULL and (null) read as empty. An unknown column gives an
            // empty string, and a row past the end gives null.
            var result = new WmiResult(new List<string> { "query", "Name|State|Path", "vm1|Running|/vms/vm1", "vm2|NULL|(null)" });

            Assert.Equal("vm2", result.GetValue(1, "NAME"));
            Assert.Equal("Running", result.GetValue(0, "state"));
            Assert.Equal("", result.GetValue(1, "State"));
            Assert.Equal("", result.GetValue(1, "Path"));
            Assert.Equal("", result.GetValue(0, "Unknown"));
            Assert.Null(result.GetValue(2, "Name"));
        }

        [Fact]
        public void PSParserStartsARecordWhenAKeyRepeats()
        {
            // Each "Key : value" line keeps the space after the colon in its value. The second
            // record starts when Name repeats, a key that a record lacks reads as an empty string,
            // and a row past the end gives null.
            var parser = new PSParser(new List<string> { "Name   : vm1", "State  : Running", "", "Name   : vm2", "Path   : /vms/vm2", "State  : Off" });

            Assert.Equal(2, parser.Datas.Count);
            Assert.Equal(" vm2", parser.GetValue(1, "name"));
            Assert.Equal(" Running", parser.GetValue(0, "State"));
            Assert.Equal((" Off", " /vms/vm2"), (parser.GetValue(1, "State"), parser.GetValue(1, "Path")));
            Assert.Equal("", parser.GetValue(0, "Path"));
            Assert.Null(parser.GetValue(2, "Name"));
        }

        [Fact]
        public void LogManagerKeepsEveryEntryOfParallelWritersWithA24HourTime()
        {
            // A fresh GUID tag marks this run's entries, so lines that earlier runs left in the
            // day's log are not counted.
            string tag = Guid.NewGuid().ToString();
            // Four threads each write 100 entries of 3000 characters, so 4 × 100 = 400 tag lines
            // are expected, each one preceded by its timestamp line.
            var threads = Enumerable.Range(0, 4).Select(t => new Thread(() =>
            {
                for (int i = 0; i < 100; i++)
                    LogManager.Instance.WriteError(tag, new string('x', 3000));
            })).ToList();
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());

            var lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Log", "Error_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"));
            // The line before each tag line must parse with the 24-hour HH pattern and fall within
            // the last five minutes. A 12-hour time, or an entry split apart by another writer,
            // breaks the count or the parse.
            var times = Enumerable.Range(1, lines.Length - 1).Where(i => lines[i] == tag).Select(i => DateTime.ParseExact(lines[i - 1], "yyyy-MM-dd HH:mm:ss", null)).ToList();
            Assert.Equal(400, times.Count);
            Assert.All(times, t => Assert.InRange(t, DateTime.Now.AddMinutes(-5), DateTime.Now));
        }

        [Fact]
        public void WmiCredentialAccountCarriesDomainAndEscapesPassword()
        {
            // A backslash between domain and user becomes a slash, and user and password are
            // joined by %. In the password, % and ( get a backslash, as @ does below. With Domain
            // set to default, or with a "." domain, only the user name is kept. The namespace
            // defaults to root\cimv2.
            Assert.Equal("CORP/admin%p\\%a\\(ss", new WmiCredential("CORP\\admin", "p%a(ss").GetAccount());
            Assert.Equal("admin%plain", new WmiCredential("CORP/admin", "plain") { Domain = "default" }.GetAccount());
            Assert.Equal("admin%x\\@y", new WmiCredential(".\\admin", "x@y").GetAccount());
            Assert.Equal("root\\cimv2", new WmiCredential("admin", "pw").NameSpace);
        }

        [Fact]
        public void WelbelorEnumGivesDescriptionOrGivenText()
        {
            // Without a text, the result pairs the code's number with the enum's description. A
            // given text replaces the description, as "gone" does here.
            Assert.Equal(new Tuple<int, string>(4029, "没有备份文件"), WelbelorEnum.GetErrorCode(ErrCodes.Err4029));
            Assert.Equal(new Tuple<int, string>(4029, "gone"), WelbelorEnum.GetErrorCode(ErrCodes.Err4029, "gone"));
            Assert.Equal(new Tuple<int, string>(4102, "未知错误"), WelbelorEnum.GetErrorCode(ErrCodes.Res4102));
        }

        [Fact]
        public void UtilsConvertsFolderTimesAndSeconds()
        {
            // A folder-style time string, with dashes in its time part, is parsed when given.
            // Otherwise 86400 seconds is one day after the Unix epoch in UTC, shown in local time,
            // and GetJaveTimeSpan turns it back into 86400.
            Assert.Equal(new DateTime(2020, 1, 2, 10, 30, 0), Utils.GetCSharpDateTime(0, "2020-01-02 10-30-00"));
            DateTime day = Utils.GetCSharpDateTime(86400);
            Assert.Equal(TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 2), TimeZoneInfo.Local), day);
            Assert.Equal(86400, Utils.GetJaveTimeSpan(day));
        }
    }
}
