// Stands in for the VMware management library VMM65 that VmESXiHandler names (UtilService.ESXi).
// That library is outside this repository; only the types the handler names are here, and its
// empty bodies use no members of them.
namespace VMM65
{
    public class VmManager { }

    public class CvCenter { }

    public class CvExsi { }

    public class CVirtualMachine { }

    public class CvDatastore { }

    public class CvDisk { }

    public class CErrorInfo { }
}
