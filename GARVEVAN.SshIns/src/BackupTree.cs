/*
 * Stores one VM's backup records as a JSON list in a file. GetBackupHistory reads the list back
 * sorted by Index, and SaveBackupHistory writes a whole list over the file, so callers change
 * records in memory and then save all of them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace GARVEVAN.SshIns
{
    public class BackupTree
    {
        public BackupTree()
        {
            DiskNames = new List<string>();
            RestoreDiskNames = new List<string>();
        }
        /// <summary>
        /// 每个vm的备份唯一index
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 快照名字
        /// </summary>
        public string SnapshotName { get; set; }
        /// <summary>
        /// 快照时间
        /// </summary>
        public long SnapshotTime { get; set; }
        /// <summary>
        /// 备份磁盘名称
        /// </summary>
        public List<string> DiskNames { get; set; }
        /// <summary>
        /// 恢复的快照
        /// </summary>
        public string RestoreSnapshotName { get; set; }
        /// <summary>
        /// 恢复的磁盘
        /// </summary>
        public List<string> RestoreDiskNames { get; set; }
        /// <summary>
        /// 备份类型
        /// </summary>
        public string BackupType { get; set; }
        /// <summary>
        /// 备份目录
        /// </summary>
        public string SaveDirectory { get; set; }

        public static List<BackupTree> GetBackupHistory(string fullPath)
        {
            List<BackupTree> bakHistory = new List<BackupTree>();
            string strPath = fullPath;
            // fullPath may name the history file itself or its folder, and "\history.bak" is
            // appended only when it is not an existing file.
            if (!File.Exists(strPath))
            {
                strPath = fullPath + "\\history.bak";
            }

            if (!File.Exists(strPath))
            {
                // If there is no file in either place, the result is an empty list instead of an
                // error.
                return bakHistory;
            }
            string str = File.ReadAllText(strPath);
            bakHistory = JsonConvert.DeserializeObject<List<BackupTree>>(str);

            return bakHistory.OrderBy(t => t.Index).ToList();
        }

        public static void SaveBackupHistory(string fullPath, List<BackupTree> bakHistory, bool append = true)
        {
            string newFullPath = fullPath;
            if (append)
            {
                // Here fullPath is a folder: "\\srv\vm1" becomes "\\srv\vm1\history.bak", while a
                // path not starting with a backslash, such as "/data/vm1", gets "/history.bak".
                newFullPath = fullPath + (fullPath.StartsWith("\\") ? "\\history.bak" : "/history.bak");
            }

            string str = JsonConvert.SerializeObject(bakHistory);
            // Passing false truncates the file, so it ends up holding exactly the passed list.
            StreamWriter strm = new StreamWriter(newFullPath, false);
            strm.Write(str);
            strm.Close();
        }
    }
}
