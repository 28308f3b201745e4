/*
 * One virtual disk file: its path, format and type, file size and size, parent path and
 * identifier.
 */
namespace WELBELOR.HyperV.Common
{
    public class PSVhdFilecs
    {
        public string Path { get; set; }

        public string VhdFormat { get; set; }

        public string VhdType { get; set; }

        public long FileSize { get; set; }

        public long Size { get; set; }

        public string ParentPath { get; set; }

        public string DiskIdentifier { get; set; }
    }
}
