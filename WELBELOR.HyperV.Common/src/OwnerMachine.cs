/*
 * Identifies a machine by name and address, with a flag for IPv6 addresses.
 */
namespace WELBELOR.HyperV.Common
{
    //主机宿主机类
    public class OwnerMachine
    {
        public string ComputerName { get; set; }
        public string IpAddress { get; set; }
        public bool isIPV6 { get; set; }
    }
}
