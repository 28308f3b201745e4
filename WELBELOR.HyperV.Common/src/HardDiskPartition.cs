namespace WELBELOR.HyperV.Common
{
    //硬盘分区
    public class HardDiskPartition
    {
        //剩余空间
        public double FreeSpace { get; set; }
        //总空间
        public double SumSpace { get; set; }
        //分区名称 C D
        public string PartitionName { get; set; }
        /// <summary>
        /// VolumeName is the volume label, kept apart from the partition letter.
        /// </summary>
        public string VolumeName { get; set; }
    }
}
