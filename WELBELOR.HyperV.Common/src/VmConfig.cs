/*
 * VM memory and processor settings, plus one MAC address and one IP address.
 */
namespace WELBELOR.HyperV.Common
{
    public class VmConfig : PSVmSampleInfo
    {
        public string MacAddress { get; set; }

        public string IpAddress { get; set; }
    }
}
