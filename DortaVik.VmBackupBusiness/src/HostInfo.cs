/*
 * Plain property bag for a host: inherited Name, two WMI ManagementObject handles, and IPv4
 * address settings.
 */
using System.Management;

namespace DortaVik.VmBackupBusiness
{
    public class HostInfo : BaseInfo
    {
        public ManagementObject ObjCenter { get; set; }
        public ManagementObject ObjHost { get; set; }
        public string IPAddress { get; set; }
        public bool dhcp { get; set; }
        public string SubnetMask { get; set; }
    }
}
