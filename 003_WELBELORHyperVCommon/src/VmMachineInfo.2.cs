using System;
using System.Text.Json.Serialization;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Description of one virtual machine; the progress and status members are runtime only and
    /// left out of JSON.
    /// </summary>
    public class VmMachineInfo : BaseInfo
    {

        public string VmID { get; set; }
        //VMware vCenter
        public CenterInfo ObjCenter { get; set; }
        //Hyper-V host
        public HostInfo ObjHost { get; set; }
        public VmMachineInfo ObjMachine { get; set; }
        public Int64 MemoryNum { get; set; }
        public Int32 CPUNum { get; set; }
        public string MacAddress { get; set; }
        public string IpAddress { get; set; }
        public string OSType { get; set; }
        public string EnabledState { get; set; }


        public string VMPath { get; set; }

        public bool IsHost { get; set; }
        

        //export operation intermediate data

        private volatile int _status;
        private volatile int _exportPercentComplete;
        private volatile int _totalPercent;

        /// <summary>
        /// Export progress percentage
        /// </summary>
        [JsonIgnore]
        public int ExportPercentComplete
        {
            get => _exportPercentComplete;
            set => System.Threading.Interlocked.Exchange(ref _exportPercentComplete, value);
        }

        /// <summary>
        /// Phased progress percentage
        /// </summary>
        [JsonIgnore]
        public int TotalPercent
        {
            get => _totalPercent;
            set => System.Threading.Interlocked.Exchange(ref _totalPercent, value);
        }


        /// <summary>
        /// Export directory
        /// </summary>
        [JsonIgnore]
        public string ExportPath { get; set; }

        /// <summary>
        /// Full directory of export
        /// </summary>
        [JsonIgnore]
        public string FullExportPath { get; set; }


        /// <summary>
        /// Job status
        /// </summary>
        [JsonIgnore]
        public BackupJobStatus Status
        {
            // The enum is stored as int because Interlocked works on int, not on enum types.
            get => (BackupJobStatus)_status;
            set => System.Threading.Interlocked.Exchange(ref _status, (int)value);
        }

        [JsonIgnore]
        public DateTime? BackupStartDate { get; set; }


        [JsonIgnore]
        public DateTime? BackupEndDate { get; set; }

        /// <summary>
        /// Maps the host state words to On and Off; any other state is returned as is.
        /// </summary>
        public string GetDisplayStatus()
        {
            if (EnabledState == "Enabled")
                return "On";
            else if (EnabledState == "Disabled")
                return "Off";
            else
                return EnabledState;
        }

    }
}
