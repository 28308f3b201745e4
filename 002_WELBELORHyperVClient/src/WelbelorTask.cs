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

        public TaskCallBack CallBack { get; set; }

        public List<VmProcess> VmPercents { get; set; }

        /// <summary>
        /// Static, so one lock serializes GetTotoalPercent across every WelbelorTask instance.
        /// </summary>
        static object lockObj = new object();

        public int GetTotoalPercent()
        {
            lock (lockObj)
            {
                // Convert.ToInt32 rounds the decimal sum to the nearest even integer, so 40.5
                // gives 40 and 41.5 gives 42. An empty list gives 0.
                var sum = Convert.ToInt32(VmPercents.Sum(v => v.Percent));

                // Only the upper bound is capped; negative sums pass through.
                if (sum > 100)
                {
                    return 100;
                }
                else
                {
                    return sum;
                }
            }
        }
    }

    public class VmProcess
    {
        public string VMID { get; set; }

        public decimal Percent { get; set; }

    }

}
