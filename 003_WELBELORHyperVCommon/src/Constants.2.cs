namespace WELBELOR.HyperV.Common
{
    public static class Constants
    {
        /// <summary>
        /// Folder names that sit beneath a machine's storage root; the spaces are part of the
        /// names.
        /// </summary>
        public const string FN_Snapshot = "Snapshots";
        public const string FN_HardDisk =  "Virtual Hard Disks";
        public const string FN_Machines = "Virtual Machines";

        /// <summary>
        /// Forward slashes are used here, while other path code in the library splits on
        /// backslashes.
        /// </summary>
        public const string FN_DefualtHardDiskPath = "C:/Users/Public/Documents/Hyper-V";

        public const string FN_DefualtConfigPath = "C:/ProgramData/Microsoft/Windows/Hyper-V";

        public const string FN_Restore = "DortavikRestore";

        public const string MountDir = "mnt";
    }
}
