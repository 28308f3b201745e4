namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Free and total space are doubles, so the unit depends on whoever fills them in.
    /// </summary>
    public class HardDiskPartition
    {
        public double FreeSpace { get; set; }


        public double SumSpace { get; set; }

        public string PartitionName { get; set; }

        public string VolumeName { get; set; }


    
    }
}
