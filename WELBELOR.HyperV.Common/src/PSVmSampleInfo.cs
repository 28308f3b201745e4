/*
 * Memory and processor settings of a VM; VmConfig extends this type.
 */
namespace WELBELOR.HyperV.Common
{
    public class PSVmSampleInfo
    {
        public long MemoryAssigned { get; set; }

        public long MemoryMaximum { get; set; }


        public long MemoryStartup { get; set; }

        public long ProcessorCount { get; set; }
    }
}
