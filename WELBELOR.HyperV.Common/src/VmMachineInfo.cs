/*
 * A VM as tracked for backup: its identity, its links to a center, a host and another
 * VmMachineInfo, hardware and network details, and live job progress. Status and the two
 * percentages sit in volatile int fields written with Interlocked.Exchange, so worker threads can
 * update them while others read. These, the export paths and the backup times carry JsonIgnore, so
 * serialized copies hold only the VM description.
 */
using Newtonsoft.Json;
using System;
using System.Threading;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// 虚拟机
    /// </summary>
    public class VmMachineInfo : BaseInfo
    {
        /// <summary>
        /// 虚拟机唯一ID,这个才是key
        /// </summary>
        public string VmID { get; set; }

        /// <summary>
        /// Holds the BackupJobStatus as an int because Interlocked.Exchange takes an int but not an
        /// enum.
        /// </summary>
        private volatile int _status;
        [JsonIgnoreAttribute]
        public BackupJobStatus Status
        {
            set { Interlocked.Exchange(ref _status, (int)value); }
            get { return (BackupJobStatus)_status; }
        }

        private volatile int _exportPercentComplete;
        [JsonIgnoreAttribute]
        public int ExportPercentComplete
        {
            set { Interlocked.Exchange(ref _exportPercentComplete, value); }
            get { return _exportPercentComplete; }
        }

        private volatile int _totalPercent;
        [JsonIgnoreAttribute]
        public int TotalPercent
        {
            set { Interlocked.Exchange(ref _totalPercent, value); }
            get { return _totalPercent; }
        }

        [JsonIgnoreAttribute]
        public string ExportPath { get; set; }

        [JsonIgnoreAttribute]
        public string FullExportPath { get; set; }

        public CenterInfo ObjCenter { get; set; }
        public HostInfo ObjHost { get; set; }
        public VmMachineInfo ObjMachine { get; set; }
        public long MemoryNum { get; set; }
        public int CPUNum { get; set; }
        public string MacAddress { get; set; }
        public string IpAddress { get; set; }
        public string OSType { get; set; }

        public string EnabledState { get; set; }
        public string VMPath { get; set; }
        /// <summary>
        /// 是否宿主机， 通过powershell调用的都不是宿主机
        /// </summary>
        public bool IsHost { get; set; }
        [JsonIgnoreAttribute]
        public DateTime? BackupStartDate { get; set; }
        [JsonIgnoreAttribute]
        public DateTime? BackupEndDate { get; set; }

        /// <summary>
        /// 将虚拟机状态修改为UI界面展示状态
        /// </summary>
        /// <returns></returns>
        public string GetDisplayStatus()
        {
            // Maps only the exact strings Enabled and Disabled to On and Off. Any other value,
            // including null or different letter case, is returned unchanged.
            if (EnabledState == "Enabled")
                return "On";
            else if (EnabledState == "Disabled")
                return "Off";
            else
                return EnabledState;

        }
    }
}
