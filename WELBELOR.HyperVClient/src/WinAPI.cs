using System;

namespace WELBELOR.HyperV.API
{
    public static class WinAPI
    {
        /// <summary>
        /// Collects garbage and runs pending finalizers, as VmESXiHandler.ClearMemory does.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
