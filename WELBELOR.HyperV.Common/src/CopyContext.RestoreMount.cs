/*
 * Copy settings: a buffer size of 32 and restore-mount options.
 */
namespace WELBELOR.HyperV.Common
{
    public partial class CopyContext
    {
        public int BufferSize = 32;

        public bool IsRestore { get; set; }

        public string MountDestPath { get; set; }
    }
}
