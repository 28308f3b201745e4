/*
 * Keeps the instant-recovery VM records in one JSON file, ins.bak, in a fixed folder under
 * ProgramData on the system drive. Reading returns all records ordered by CreateTime. Saving adds
 * one record by reading, adding and rewriting the file, and updating overwrites the file with a
 * caller's list. All three methods take the static lockObj, so their file access does not
 * interleave within the process.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GARVEVAN.SshIns
{
    public class VMSrvInfo
    {
        public VMSrvInfo()
        {
        }
        public string ServerIP { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
    }
    public class InstantVM
    {
        public static object lockObj = new object();
        /// <summary>
        /// Links and Truths start empty so a new record can be filled and saved without null lists.
        /// </summary>
        public InstantVM()
        {
            Links = new List<string>();
            Truths = new List<string>();
        }
        public int VmID { get; set; }
        public string VmUUID { get; set; }
        public string VmName { get; set; }
        public List<string> Links { get; set; }
        public List<string> Truths { get; set; }
        public long CreateTime { get; set; }
        public VMSrvInfo VCenter { get; set; }
        public VMSrvInfo Esxi { get; set; }

        public static List<InstantVM> GetInstantRecoveryHistory()
        {
            // The first three characters of the system directory are its drive root, for example
            // "C:\" from "C:\Windows\system32".
            string directoryPath = Environment.SystemDirectory.Substring(0, 3) + "ProgramData\\DORTAVIK Cyber Backup\\Instant";
            List<InstantVM> bakHistory = new List<InstantVM>();
            var str = "";
            lock (lockObj)
            {
                //判断目录存在
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                string strPath = directoryPath + "\\ins.bak";
                if (!File.Exists(strPath))
                {
                    // Without the file there is no history yet, so an empty list comes back,
                    // though the folder has still been created.
                    return bakHistory;
                }
                str = File.ReadAllText(strPath);
            }
            // Only the file read is under the lock, and parsing and sorting run after it is
            // released.
            bakHistory = JsonConvert.DeserializeObject<List<InstantVM>>(str);
            return bakHistory.OrderBy(t => t.CreateTime).ToList();
        }

        public static void SaveInstantRecoveryHistory(InstantVM insVm, bool append = true)
        {
            string directoryPath = Environment.SystemDirectory.Substring(0, 3) + "ProgramData\\DORTAVIK Cyber Backup\\Instant";
            List<InstantVM> instantVMs = new List<InstantVM>();
            string newFullPath = directoryPath + "\\ins.bak";
            lock (lockObj)
            {
                //判断目录存在
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                if (File.Exists(newFullPath))
                {
                    // Reading, adding and rewriting inside one lock keeps two concurrent saves
                    // from each losing the other's record.
                    instantVMs = JsonConvert.DeserializeObject<List<InstantVM>>(File.ReadAllText(newFullPath));
                }
                instantVMs.Add(insVm);
                string str = JsonConvert.SerializeObject(instantVMs);
                StreamWriter strm = new StreamWriter(newFullPath, false);
                strm.Write(str);
                strm.Close();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="instantVMs"></param>
        public static void UpdateInstantRecoveryHistory(List<InstantVM> instantVMs)
        {
            // Unlike SaveInstantRecoveryHistory, this never reads the existing file: the passed
            // list replaces every stored record.
            string directoryPath = Environment.SystemDirectory.Substring(0, 3) + "ProgramData\\DORTAVIK Cyber Backup\\Instant";
            string newFullPath = directoryPath + "\\ins.bak";
            lock (lockObj)
            {
                //判断目录存在
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                string str = JsonConvert.SerializeObject(instantVMs);
                StreamWriter strm = new StreamWriter(newFullPath, false);
                strm.Write(str);
                strm.Close();
            }
        }

    }
}
