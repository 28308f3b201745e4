namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Folder names and default Hyper-V paths used when building restore paths.
    /// </summary>
    public static partial class Constants
    {
        //快照文件夹
        public const string FN_Snapshot = "Snapshots";
        //虚拟机文件夹
        public const string FN_HardDisk = "Virtual Hard Disks";
        //配置文件夹
        public const string FN_Machines = "Virtual Machines";

        //备份配置路径 增加一个配置文件夹, 同一个配置文件夹下导入已经生成的快照合并补全VHD
        public const string FN_Restore = "DortavikRestore";
    }
}
