using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Backup job state for one VM; Reset clears per-run lists so the same instance can be reused
    /// for the next run.
    /// </summary>
    public class BackupContext:BaseContext
    {
        public StoreType StoreType { get; set; }

        public string BackupPath { get; set; }

        public string CopyShareRootPath { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }


        public DateTime BackupDate { get; set; }

        [JsonIgnore]
        public string TempPath { get; set; }

        [JsonIgnore]
        public bool IsFullbackup { get; set; }

        public List<VmVHDisk> DiskInfos { get; set; }


        public CenterInfo Center { get; set; }

        /// <summary>
        /// DiskInfos may be null and is checked, but Logs is assumed non-null because the base
        /// constructor always creates it.
        /// </summary>
        public void Reset()
        {
            if (DiskInfos != null)
                DiskInfos.Clear();
            Logs.Clear();
            CurrentTask = null;
        }
    }

    public class VmVHDisk
    {
        public string ControllerType { get; set; }

        public int ControllerNumber { get; set; }

        public string Path { get; set; }

        public long allocSize { get; set; }

        public long RealSize { get; set; }

        public string ID { get; set; }

        public string Name { get; set; }

        public int ControllerLocation { get; set; }

        public int DiskNumber { get; set; }
    }

    /// <summary>
    /// The constructor creates all three lists, so callers can add to them without null checks.
    /// </summary>
    public class BackupVmConfig
    {
        public BackupVmConfig()
        {
            DiskInfos = new List<VmVHDisk>();
            DiskChains = new List<DiskChain>();
            DiskTrees = new List<DiskTree>();


        }
        public string ConfigurationLocation { get; set; }

        public int Generation { get; set; }

        public Guid VMId { get; set; }

        public long MemoryAssigned { get; set; }

        public long MemoryMaximum { get; set; }

        public long MemoryStartup { get; set; }

        public long ProcessorCount { get; set; }

        public string SnapshotFileLocation { get; set; }

        public string SwitchName { get; set; }

        public List<VmVHDisk> DiskInfos { get; set; }

        public List<DiskChain> DiskChains { get; set; }

        public List<DiskTree> DiskTrees { get; set; }
    }



    public class BaseInfo
    {

        public string Name { get; set; }

        public string UUID { get; set; }
    }

    /// <summary>
    /// A management server or host record; Storages starts empty, never null.
    /// </summary>
    public class CenterInfo : BaseInfo
    {
        public CenterInfo()
        {

            Storages = new List<HostStorage>();
        }

        public CenterInfo ObjCenter { get; set; }



        public string IPAddress { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }


        public string OSVersion { get; set; }

        public string OSDescription { get; set; }

        public HypervisorInfo Hypervisor { get; set; }

        public List<HostStorage> Storages { get; set; }


        public bool IsLocal()
        {
            return this.IPAddress.ToLower() == "localhost" || this.IPAddress == "127.0.0.1" || Hypervisor.IpAddress.ToLower() == "localhost" || Hypervisor.IpAddress == "127.0.0.1";
        }

        /// <summary>
        /// Copies only identity and credential fields; Hypervisor, Storages, ObjCenter and the OS
        /// fields are left at their defaults in the copy.
        /// </summary>
        public CenterInfo Clone()
        {
            return new CenterInfo
            {
                IPAddress = this.IPAddress,
                Name = this.Name,
                Password = Password,
                UserName = this.UserName,
                UUID = this.UUID
            };
        }
    }

    public class HostStorage
    {

        public string StorageName { get; set; }

        public string StoragePath { get; set; }

        public long SizeTotal { get; set; }

        public long SizeUsed { get; set; }
    }

    public class HostInfo : BaseInfo
    {

        public CenterInfo ObjCenter { get; set; }

        public HostInfo ObjHost { get; set; }

        public string IPAddress { get; set; }

        public bool dhcp { get; set; }

        public string SubnetMask { get; set; }

        public string OSVersion { get; set; }

        public string OSName { get; set; }

        public string OSCaption { get; set; }





    }
}
