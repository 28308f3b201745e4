using System.Collections.Generic;
using System.Threading;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Progress and outcome of one copy or restore job; CopyPercent goes through Interlocked so one
    /// thread can update it while another reads it.
    /// </summary>
    public class CopyContext
    {
        public int BufferSize = 32;
        private volatile int _copyPercent;

        /// <summary>
        /// dicDiskMapping starts empty so lookups and adds work without a null check.
        /// </summary>
        public CopyContext()
        {
            dicDiskMapping = new Dictionary<string, string>();
        }


        public long TotalSize { get; set; }

        public long NoticeSize { get; set; }

        public long CurrentSize { get; set; }

        public int CopyPercent 
        {
            get 
            {
              return  _copyPercent;
            }
            set 
            {
                Interlocked.Exchange(ref _copyPercent, value);
            }
        }

        public bool Success { get; set; }

        public bool Cancel { get; set; }

        public string ErrorMessage { get; set; }

        public TaskBase CurrentTask { get; set; }

        public string NewVmName { get; set; }

        public bool SupportLongPath { get; set; }

        public Dictionary<string, string> dicDiskMapping { get; set; }

        public bool IsRestore { get; set; }

        public string MountDestPath { get; set; }
    }
}
