/*
 * Inputs and results for a restore. It holds where the backup files are and what kind of location
 * they sit in, plus the target and share folders and the VHD files and paths involved. It also
 * holds options for how the VM is brought back, the credentials, the destination paths, the last
 * error, and memory and CPU values. RestoreVhdInfo describes one VHD file, with its backup date
 * and flags for base file and merge.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public partial class RestoreContext: BaseContext
    {
        public string BackupFileFullFolder { get; set; }
        public BackupLocationType LocationType { get; set; }

        /// <summary>
        /// 备份文件目标位置
        /// </summary>
        public string TargetFolderPath { get; set; }

        /// <summary>
        /// 共享文件夹
        /// </summary>
        public string ShareFolderPath { get; set; }

        public List<RestoreVhdInfo> VhdFiles { get; set; }

        public string VhdSourcePath { get; set; }

        public string VhdDestinationPath { get; set; }

        #region 导出时所用参数

        /// <summary>
        /// 导出是否生成新的虚拟机Id
        /// </summary>
        public bool GenerateNewId { get; set; }

        public string NewVMName { get; set; }

        public string NewVMID { get; set; }

        //导出是否通过hyper-v导入
        public bool IsImport { get; set; }

        //配置文件路径
        public string ConfigFilePath { get; set; }
        #endregion

        public List<RestoreFileInfo> BackupFileList { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public RestorePath RestoreTo { get; set; }

        //错误码
        public int LastErrorCode { get; set; }
        //上一次失败的原因
        public string LastError { get; set; }

        #region 添加内存大小和CPU核数
        public long MemorySize { get; set; }

        public int CpuCores { get; set; }
        #endregion
    }

    public class RestoreVhdInfo
    {
        public string VhdFile { get; set; }

        public DateTime BackupDate { get; set; }

        public bool IsBaseVhdFile { get; set; }

        public bool CanMerge { get; set; }
    }
}
