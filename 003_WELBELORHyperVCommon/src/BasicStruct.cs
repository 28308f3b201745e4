using System;
using System.Collections.Generic;
using System.Management;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Name and UUID shared by centers, hosts and VMs.
    /// </summary>
    public class BaseInfo
    {
        public string Name { get; set; }
        public string UUID { get; set; }
    }
    
    /// <summary>
    /// 数据中心
    /// </summary>
    public class CenterInfo : BaseInfo
    {
        /// <summary>
        /// Storages always starts empty.
        /// </summary>
        public CenterInfo()
        {
            Storages = new List<HostStorage>();
        }
        /// <summary>
        /// ObjCenter refers to another CenterInfo of the same type.
        /// </summary>
        public CenterInfo ObjCenter { get; set; }
        public string IPAddress { get; set; }

        /// <summary>
        /// 用户账户
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }

        public string OSVersion { get; set; }

        public string OSDescription { get; set; }
        /// <summary>
        /// 服务器硬件信息
        /// </summary>
        public HypervisorInfo Hypervisor { get; set; }

        /// <summary>
        /// Storage sizes are in GB.
        /// </summary>
        public List<HostStorage> Storages { get; set; }

        public bool IsLocal()
        {
            return (IPAddress.ToLower() == "localhost" || IPAddress == "127.0.0.1") || (Hypervisor.IpAddress.ToLower() == "localhost" || Hypervisor.IpAddress == "127.0.0.1");
        }
    }

    /// <summary>
    /// 数据中心的存储磁盘，只有当主机取管理员信息的时候使用到
    /// </summary>
    public class HostStorage
    {
        public string StorageName { get; set; }

        public string StoragePath { get; set; }

        /// <summary>
        /// 总大小，单位GB
        /// </summary>
        public long SizeTotal { get; set; }

        /// <summary>
        /// 已用大小,单位GB
        /// </summary>
        public long SizeUsed { get; set; }
    }

    /// <summary>
    /// 主机
    /// </summary>
    public class HostInfo : BaseInfo
    {
        /// <summary>
        /// ObjCenter and ObjHost link the host up to its parents.
        /// </summary>
        public CenterInfo ObjCenter { get; set; }
        public HostInfo ObjHost { get; set; }
        public string IPAddress { get; set; }
        public bool dhcp { get; set; }
        public string SubnetMask { get; set; }
        public string OSVersion { get; set; }
        public string OSName { get; set; }
        public string OSCaption { get; set; }
    }

    /// <summary>
    /// cpu内存信息
    /// </summary>
    public class PSCpu
    {
        /// <summary>
        /// Processor count for the VM given by VMId.
        /// </summary>
        public int Count { get; set; }

        public Guid VMId { get; set; }
    }

    public class PSMemory
    {
        /// <summary>
        /// Startup memory for the VM given by VMId.
        /// </summary>
        public long Startup { get; set; }

        public Guid VMId { get; set; }
    }

    public class PSNetworkAdapter
    {
        public string SwitchName { get; set; }

        public string MacAddress { get; set; }

        /// <summary>
        /// IPAddresses is an array, unlike the single string in PSwitch.
        /// </summary>
        public string[] IPAddresses { get; set; }

        public Guid VMId { get; set; }
    }
    /// <summary>
    /// 虚拟机监控信息
    /// </summary>
    public class HypervisorInfo
    {
        /// <summary>
        /// Backing field for BackupSet, filled the first time GetBackupParameter runs.
        /// </summary>
        BackupContext _set;
        /// <summary>
        /// 客户端定义的虚拟机唯一标识，ip+端口
        /// </summary>
        public string UUID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// powershell脚本所在服务器
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// ip地址
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// HostInfo中统一用此账户名密码
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// HostInfo中统一用此账户名密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 虚拟机类型
        /// </summary>
        public VirutalCategory VirutalCategory { get; set; }

        /// <summary>
        /// 虚拟机类型的值，通常为当前服务器的hostid? (long化）
        /// </summary>
        public int VirtualCategoryValue { get; set; }

        /// <summary>
        /// 主机 / abm
        /// </summary>
        public bool HostByOS { get; set; }

        /// <summary>
        /// Setting BackupSet replaces what GetBackupParameter returns later.
        /// </summary>
        public BackupContext BackupSet { get => _set; set => _set = value; }

        /// <summary>
        /// 获取备份参数
        /// </summary>
        public BackupContext GetBackupParameter()
        {
            // Builds the settings once from this hypervisor's path and account, then returns the
            // same object each time.
            if (_set == null)
                _set = new BackupContext()
                {
                    BackupPath = this.BackupPath,
                    StoreType = StoreType.VMHost,
                    UserName = UserName,
                    Password = Password
                };
            return _set;
        }

        string _backupPath = "";
        /// <summary>
        /// 备份目录， 如果本地服务器已经制定到某个盘，则备份目录为D:\直接返回配置里目录，
        /// 如果制定某个非盘路径，比如D:\mnt<para />,则备份目录为D:\mnt\BackupSet_xxxx
        /// </summary>
        public string BackupPath
        {
            // An empty or null path falls back to C:\Export, so the getter never returns empty.
            get
            {
                if (string.IsNullOrEmpty(_backupPath))
                    return "C:\\Export";
                return _backupPath;
            }
            set
            {
                _backupPath = value;
            }
        }

        /// <summary>
        /// Joins IP, user and password with commas; a comma in any of them makes the string
        /// ambiguous.
        /// </summary>
        public string GetConnectString()
        {
            return string.Format("{0},{1},{2}", IpAddress, UserName, Password);
        }

        /// <summary>
        /// Only the two loopback forms count; ::1 or a machine name of this host does not.
        /// </summary>
        public bool IsLocal()
        {
            return IpAddress.ToLower() == "localhost" || IpAddress == "127.0.0.1";
        }
    }
}
