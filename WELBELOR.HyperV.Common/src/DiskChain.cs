/*
 * One disk file in a chain linked by parent path, with a sort order, its disk position, sizes and
 * an identifier.
 */
namespace WELBELOR.HyperV.Common
{
    public class DiskChain
    {
        public string Path { get; set; }

        public string ParentPath { get; set; }

        //排序，越小越早被恢复，从最小的磁盘开始迁移
        public int Sort { get; set; }

        //磁盘顺序，第几块盘
        public int DiskIndex { get; set; }

        public long FileSize { get; set; }

        public long Size { get; set; }

        public string DiskIdentifier { get; set; }
    }
}
