/*
 * Holds fixed path strings for the whole program: default Hyper-V hard disk and config directories
 * written with forward slashes, and a mount folder name.
 */
namespace WELBELOR.HyperV.Common
{
    public static partial class Constants
    {
        public const string FN_DefualtHardDiskPath = "C:/Users/Public/Documents/Hyper-V";

        public const string FN_DefualtConfigPath = "C:/ProgramData/Microsoft/Windows/Hyper-V";

        public const string MountDir = "mnt";
    }
}
