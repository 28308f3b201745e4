/*
 * Describes one virtualization host: where to reach it, which credentials to use, its OS and
 * hypervisor type, and its storages and run-as accounts. It also holds the backup settings for
 * that host. GetBackupParameter creates those settings on first use from the host's backup path
 * and credentials. GetConnectString and IsLocal read the address and credentials to pick a
 * connection target.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public class HypervisorInfo 
    {
        #region 服务器树显示概要信息
        private BackupContext _set;
        private string _backupPath = "";

        public HypervisorInfo()
        {
            // Both lists start empty rather than null, so callers can add to them at once unless a
            // setter later replaces them.
            Storages = new List<HostStorage>();
            RunAccounts = new List<RunAsAccount>();
        }

 
        public string UUID { get; set; }
        public string Name { get; set; }
        public string ComputerName { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public VirutalCategory VirutalCategory { get; set; }

        /// <summary>
        /// Stored separately; nothing here keeps it in step with VirutalCategory.
        /// </summary>
        public int VirtualCategoryValue { get; set; }

        public bool HostByOS { get; set; }

        public string OSName { get; set; }

        public string OSVersion { get; set; }

        //virtual machine hypervisor type
        public HyperVType HyperVType { get; set; }

        public List<HostStorage> Storages { get; set; }

        public List<RunAsAccount> RunAccounts { get; set; }

        /// <summary>
        /// Setting this to null makes the next GetBackupParameter call build a fresh context.
        /// </summary>
        public BackupContext BackupSet { get { return _set; } set { _set = value; } }

        /// <summary>
        /// 获取备份设置信息，如果备份设置为null,新建到备份设置上
        /// </summary>
        /// <returns></returns>
        public BackupContext GetBackupParameter()
        {
            // The context is copied from this object only once. Later changes to BackupPath,
            // UserName or Password do not reach an existing context.
            if (_set == null)
            {
                _set = new BackupContext { BackupPath = BackupPath, StoreType = StoreType.VMHost, UserName = UserName, Password = Password };
            }
            return _set;
        }

        /// <summary>
        /// Default path if there is no account
        /// </summary>
        public string BackupPath
        {
            get
            {
                // An empty or null stored path falls back to C:\Export, so the getter never
                // returns null or empty.
                if (string.IsNullOrEmpty(_backupPath))
                    return "C:\\Export";
                else
                    return _backupPath;
            }
            set { _backupPath = value; }
        }

        #endregion

        /// <summary>
        /// ip,username,password,hypervisor type
        /// </summary>
        /// <returns></returns>
        public string GetConnectString()
        {
            return string.Format("{0},{1},{2},{3}", IpAddress, UserName, Password,(int)HyperVType);
        }


        public bool IsLocal()
        {
            return IpAddress.ToLower().Equals("localhost") || IpAddress.Equals("127.0.0.1");
        }
    }
}
