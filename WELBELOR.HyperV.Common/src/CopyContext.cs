/*
 * Shared state for one copy operation. It holds sizes and a percentage for progress, the success,
 * cancel and error outcome, the owning task, a map of disk path pairs and a list of log lines. The
 * constructor creates the map and the log list, so both start empty.
 */
using System.Collections.Generic;
using System.Threading;

namespace WELBELOR.HyperV.Common
{
    public partial class CopyContext
    {
        public CopyContext()
        {
            dicDiskMapping = new Dictionary<string, string>();

            Logs = new List<string>();
        }
        public long TotalSize { get; set; }

        public long NoticeSize { get; set; }

        public long CurrentSize { get; set; }

        private volatile int _copyPercent;
        /// <summary>
        /// Written through Interlocked.Exchange on a volatile field, so a percentage set on one
        /// thread is seen by readers on another.
        /// </summary>
        public int CopyPercent
        {
            set { Interlocked.Exchange(ref _copyPercent, value); }
            get { return _copyPercent; }
        }

        public bool Success { get; set; }

        public bool Cancel { get; set; }

        public string ErrorMessage { get; set; }

        public TaskBase CurrentTask { get; set; }

        public string NewVmName { get; set; }

        /// <summary>
        /// 是否支持长路径 > 256，指定--longnames参数
        /// </summary>
        public bool SupportLongPath { get; set; }

        /// <summary>
        /// 记录路径对应关系，用于导入虚拟机时进行磁盘路径重映射
        /// </summary>
        public Dictionary<string, string> dicDiskMapping { get; set; }

        /// <summary>
        /// 记录日志信息
        /// </summary>
        public List<string> Logs { get; set; }
    }
}
