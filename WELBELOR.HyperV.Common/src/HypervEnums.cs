namespace WELBELOR.HyperV.Common
{
    //enume for hyper-v memebers

    //category of virtual platform
    public enum VirutalCategory
    {
       
        /// <summary>
        /// Zero means no platform was chosen.
        /// </summary>
        None =0,
        VMware = 1, 
        HyperV = 2
    }

    //type of hypervisor
    //if its type is SCVMM,a Hyper-V server is also
    public enum HyperVType
    {
       
        /// <summary>
        /// SCVMM still manages Hyper-V hosts, so Hyper-V handling covers both.
        /// </summary>
        VMHost,
        SCVMM
    }


}
