/*
 * Describes one backup job and the VM setup it captured. BackupContext holds where and how a
 * backup is stored, the credentials, the backup date and the disks it covers. VmVHDisk records one
 * attached virtual disk, with its controller slot, number and two size values. BackupVmConfig
 * groups VM settings with a disk list and the chain and tree layouts of disks. The types hold data
 * only, and Json.NET attributes decide which fields are saved.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELBELOR.HyperV.Common
{
    public partial class BackupContext : BaseContext
    {
        //备份存储类型
        public StoreType StoreType { get; set; }

        //备份路径或共享路径
        public string BackupPath { get; set; }

        public string CopyShareRootPath { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public DateTime BackupDate { get; set; }

        //客户端为了上传做镜像，临时地址
        [JsonIgnore]
        public string TempPath { get; set; }

        /// <summary>
        /// Like TempPath, this is left out of Json.NET output, so a deserialized context has the
        /// default false unless code sets it.
        /// </summary>
        [JsonIgnore]
        public bool IsFullbackup { get; set; }

        public List<VmVHDisk> DiskInfos { get; set; }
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

    //增量备份用到
    public class BackupVmConfig
    {
        /// <summary>
        /// All three lists are created here, so code working on a new config can add to them
        /// without null checks.
        /// </summary>
        public BackupVmConfig()
        {
            DiskInfos = new List<VmVHDisk>();
            DiskChains = new List<DiskChain>();
            DiskTrees = new List<DiskTree>();
        }
        /// <summary>
        /// 配置文件配置
        /// </summary>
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

        //磁盘链，每备份一次做过初始化，而且只初始化一次
        public List<DiskChain> DiskChains { get; set; }

        //磁盘树
        public List<DiskTree> DiskTrees { get; set; }
    }
}
