/*
 * Struct holding an int, start offset and length, marshaled in declaration order.
 */
using System.Runtime.InteropServices;

namespace DortaVik.VmBackupBusiness
{
    [StructLayout(LayoutKind.Sequential)]
    public struct CHANGE_AREAS
    {
        public int i;
        public long startOffset;
        public long length;
    }
}
