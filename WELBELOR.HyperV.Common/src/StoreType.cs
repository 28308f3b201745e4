/*
 * Enumerates storage kinds with explicit values; the numbering skips 3.
 */
namespace WELBELOR.HyperV.Common
{
    public enum StoreType
    {
        Local = 0,
        Remote = 1,
        VMHost = 2,
        S3 = 4,
        LocalPath = 5,
        RemoteWin = 6,
        GlusterFS = 7,
        Unknown = 8,
    }
}
