/*
 * Tracks a task's progress as per-VM percentages and combines them into one overall figure capped
 * at 100.
 */
using WELBELOR.HyperV.Common;
using RPC.TASK;
using System;
using System.Collections.Generic;
using System.Linq;
namespace WELBELOR.HyperVClient
{
    public class WelbelorTask : TaskBase
    {
        public WelbelorTask()
        {
            VmPercents = new List<VmProcess>();
        }

        public ITaskCallBack CallBack { get; set; }

        public List<VmProcess> VmPercents { get; set; }
        /// <summary>
        /// Static, so all instances share this one lock.
        /// </summary>
        private static object lockObj = new object();
        /// <summary>
        /// Sums all VM percents and rounds the sum to the nearest integer, with ties going to even
        /// (42.5 gives 42). For example, 60.5 + 50 = 110.5 becomes 110 and is then clamped to 100.
        /// An empty list gives 0.
        /// </summary>
        public int GetTotoalPercent()
        {
            lock (lockObj)
            {
                int val = Convert.ToInt32(VmPercents.Sum(v => v.Percent));
                if (val > 100)
                {
                    return 100;
                }
                return val;
            }
        }
    }
    public class VmProcess
    {
        public String VMID { get; set; }
        public decimal Percent { get; set; }
    }
}
