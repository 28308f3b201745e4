/*
 * Plain data types for the managed inventory: a center with its storage list and hypervisor,
 * hosts, and per-VM CPU, memory and network readings. Each of the last three is keyed by VMId, so
 * a result can be matched to its VM. BaseInfo supplies the shared Name and UUID. CenterInfo alone
 * has behaviour: it decides whether it refers to the local machine.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace WELBELOR.HyperV.Common
{
    public class BaseInfo
    {
        public string Name { get; set; }
        public string UUID { get; set; }
    }
    
    /// <summary>
    /// 数据中心
    /// </summary>
    public partial class CenterInfo : BaseInfo
    {
        /// <summary>
        /// Storages starts empty, so callers can add entries without a null check.
        /// </summary>
        public CenterInfo()
        {
            Storages = new List<HostStorage>();
        }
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

        public List<HostStorage> Storages { get; set; }

        /// <summary>
        /// Treats the center as local if its own address or its hypervisor's address is "localhost"
        /// (any case) or exactly 127.0.0.1. IPAddress must be non-null. Hypervisor and its
        /// IpAddress are read only when the first pair fails to match. For example, IPAddress
        /// "LOCALHOST" returns true without touching Hypervisor.
        /// </summary>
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
        public int Count { get; set; }

        public Guid VMId { get; set; }
    }

    public class PSMemory
    {
        public long Startup { get; set; }

        public Guid VMId { get; set; }
    }

    public class PSNetworkAdapter
    {
        public string SwitchName { get; set; }

        public string MacAddress { get; set; }

        public string[] IPAddresses { get; set; }

        public Guid VMId { get; set; }
    }
}
