/*
 * Plain property bag for a virtual machine: inherited Name, three WMI ManagementObject handles,
 * and memory count, CPU count, MAC address, IP address and OS type values.
 */
using System.Management;

namespace DortaVik.VmBackupBusiness
{
    public class VmMachineInfo : BaseInfo
    {
        /// <summary>
        /// Same two handle properties as HostInfo, but nothing here links a VmMachineInfo to a
        /// HostInfo.
        /// </summary>
        public ManagementObject ObjCenter { get; set; }
        public ManagementObject ObjHost { get; set; }
        public ManagementObject ObjMachine { get; set; }

        public int MemoryNum { get; set; }
        public int CPUNum { get; set; }
        public string MacAddress { get; set; }
        public string IpAddress { get; set; }
        public string OSType { get; set; }
    }
}
