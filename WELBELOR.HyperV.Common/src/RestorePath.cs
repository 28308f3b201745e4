/*
 * Destination folders for a restore, with a config file extension, a backup config path, a share
 * name and the files to restore. One helper derives the parent folder of the snapshot destination.
 * RestoreFiles starts empty.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public class RestorePath
    {
        public RestorePath()
        {
            RestoreFiles=new List<PSFileInfo>();
        }
        public string ConfigFileExtensionName { get; set; }
        public string ConfigDestPath { get; set; }


        public string SnapshotDestPath { get; set; }

        public string HardDiskDestPath { get; set; }

        public string BackupConfigPath { get; set; }

        public string ShareName { get; set; }

        public List<PSFileInfo> RestoreFiles { get; set; }

        /// <summary>
        /// For example, D:\VMs\Snapshots\ becomes D:\VMs; null or empty gives an empty string.
        /// </summary>
        public string GetSnapshotPath()
        {
            if (string.IsNullOrEmpty(SnapshotDestPath))
                return "";
            // Strips one trailing slash first; a path with no other backslash, such as a drive
            // root, is its own parent.
            var path = SnapshotDestPath;
            if (path.EndsWith("\\"))
                path = path.Substring(0, path.Length - 1);
            return path.LastIndexOf("\\") < 0 ? path : path.Substring(0, path.LastIndexOf("\\"));
        }
    }
}
