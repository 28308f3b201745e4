using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace WELBELOR.HyperV.Common
{
    public class RestorePath
    {
        /// <summary>
        /// 存放配置文件(xml/bin)父级目录
        /// </summary>
        public RestorePath()
        {
            RestoreFiles = new List<PSFileInfo>();
        }


        /// <summary>
        /// used to distinguish xml and bin configure file
        /// </summary>
        public string  ConfigFileExtensionName { get; set; }

        /// <summary>
        /// Reserver,has change to target view configuration folder
        /// </summary>
        public string ConfigDestPath { get; set; }
        /// <summary>
        /// target destination path for Snapshots
        /// </summary>
        public string SnapshotDestPath { get; set; }
        /// <summary>
        /// target destination path for vhd or vhdx
        /// </summary>
        public string HardDiskDestPath { get; set; }
        public string BackupConfigPath { get; set; }

        public string ShareName { get; set; }
        public List<PSFileInfo> RestoreFiles { get; set; }

        /// <summary>
        /// Returns the parent folder of SnapshotDestPath, for example D:\VMs\Snapshots\ gives
        /// D:\VMs.
        /// </summary>
        public string GetSnapshotPath()
        {
            if (string.IsNullOrEmpty(SnapshotDestPath))
                return "";

            // Also trims the stored property itself, so the call changes state.
            if (SnapshotDestPath.EndsWith("\\"))
                SnapshotDestPath = SnapshotDestPath.Substring(0, SnapshotDestPath.Length - 1);

            // A path with no backslash makes LastIndexOf return -1, and Substring then throws.
            return SnapshotDestPath.Substring(0, SnapshotDestPath.LastIndexOf("\\"));
        }  
    }
}
