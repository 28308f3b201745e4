/*
 * The host's default disk and machine folders, plus its fully qualified domain name.
 */
namespace WELBELOR.HyperV.Common
{
    public class PSHost
    {
        public string VirtualHardDiskPath { get; set; }

        public string VirtualMachinePath { get; set; }

        public string FullQualifiedDomaiName
        {
            get;
            set;
        }
    }
}
