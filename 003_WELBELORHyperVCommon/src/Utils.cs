using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace WELBELOR.HyperV.Common
{
    public static class Utils
    {
        /// <summary>
        /// Turns Unix seconds into local time; 10,000,000 ticks make one second, so 86400 gives
        /// 1970-01-02 shifted by the local offset.
        /// </summary>
        public static DateTime GetCSharpDateTime(long backupTime)
        {
            TimeSpan toNow = new TimeSpan(backupTime * 10000000);//10,000,000为1秒，已转换为秒
            // The epoch is given an unspecified kind and converted with today's rules, so daylight
            // saving is not judged per date.
            return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).Add(toNow);
        }

        /// <summary>
        /// Reverse of GetCSharpDateTime; integer division drops partial seconds.
        /// </summary>
        public static long GetJaveTimeSpan(DateTime CSharpDateTime)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Takes Ticks as given, so a UTC input is off by the local offset.
            return (CSharpDateTime.Ticks - startTime.Ticks) / 10000000;//总秒数
        }
    }
}
