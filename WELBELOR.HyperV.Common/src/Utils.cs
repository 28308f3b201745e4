/*
 * Converts between DateTime and whole seconds counted from 1970-01-01, with that epoch passed
 * through the current time zone's ToLocalTime. It can also parse a date string whose time part
 * uses dashes.
 */
using System;

namespace WELBELOR.HyperV.Common
{
    public static class Utils
    {
        public static DateTime GetCSharpDateTime(Int64 backupTime, string StrBackuptime = null)
        {
            if (!string.IsNullOrEmpty(StrBackuptime))
            {

                // A value without a space gives a single-element array, and reading index 1 then
                // throws IndexOutOfRangeException.
                var vDateTime = StrBackuptime.Split(" ");

                // Only the time part has its dashes replaced: "2020-01-02 10-30-00" becomes
                // "2020-01-02 10:30:00" before Convert.ToDateTime.
                return Convert.ToDateTime(vDateTime[0] + " " + vDateTime[1].Replace("-", ":"));
            }

            // The seconds are added to the epoch moved into local time.
            var sinceEpoch = new TimeSpan(backupTime * TimeSpan.TicksPerSecond);
            var dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return dtStart.Add(sinceEpoch);
        }

        public static Int64 GetJaveTimeSpan(DateTime CSharpDateTime)
        {
            var dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Integer division drops any fraction of a second, so converting back loses sub-second
            // parts.
            return (CSharpDateTime.Ticks - dtStart.Ticks) / TimeSpan.TicksPerSecond;
        }
    }
}
