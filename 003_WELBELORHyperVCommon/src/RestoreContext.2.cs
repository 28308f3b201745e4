using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Settings for one restore run.
    /// </summary>
    public class RestoreContext : BaseContext
    {
        /// <summary>
        /// zip file or config file path
        /// </summary>
        public string BackupFileFullFolder { get; set; }

        public BackupLocationType LocationType { get; set; }

        public string TargetFolderPath { get; set; }

        public string ShareFolderPath { get; set; }

        public List<RestoreVhdInfo> VhdFiles { get; set; }


        public string VhdSourcePath { get; set; }
        public string VhdDestinationPath { get; set; }


        public bool GenerateNewId { get; set; }

        public string NewVMName { get; set; }

        public string NewVMID { get; set; }

        public bool IsImport { get; set; }

        public string ConfigFilePath { get; set; }

        public List<RestoreFileInfo> BackupFileList { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        //in restore wizard step 2
        public RestorePath RestoreTo { get; set; }

        /// <summary>
        /// python read back
        /// </summary>
        public int LastErrorCode { get; set; }

        public string LastError { get; set; }

        public Int64 MemorySize { get; set; }
        public int CpuCores { get; set; }

        public CenterInfo Center { get; set; }


    }

    /// <summary>
    /// One backed up disk file; the flags follow the same meaning as in SnapshotInfo.
    /// </summary>
    public class RestoreVhdInfo
    {
        public string VhdFile { get; set; }
        public DateTime BackupDate { get; set; }
        //is base backnup vhd file
        public bool IsBaseVhdFile { get; set; }
        //is differential backup,can merge as special vhd file
        public bool CanMerge { get; set; }

        public RestoreVhdInfo()
        {
        }
    }

}
