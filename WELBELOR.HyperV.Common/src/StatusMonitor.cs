/*
 * Tracks one task's finish flag, start time and error text, and checks for a timeout.
 */
using System;
using System.Threading;

namespace WELBELOR.HyperV.Common
{
    public class StatusMonitor
    {
        public StatusMonitor()
        {
        }

        public int TaskID { get; set; }

        private volatile int isFinish;
        public int IsFinish
        {
            set { Interlocked.Exchange(ref isFinish, value); }
            get { return isFinish; }
        }

        public DateTime StartTime { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// True once more than five minutes of local time have passed since StartTime. If StartTime
        /// was never set it is DateTime.MinValue, so this returns true at once.
        /// </summary>
        public bool TimeOut()
        {
            return StartTime.AddMinutes(5) < DateTime.Now;
        }
    }
}
