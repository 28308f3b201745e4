/*
 * Declares a client for an ESXi host covering snapshots, VM config download and upload, creating,
 * registering, powering and removing VMs, disks, NFS datastores and folders. Every member except
 * Close and Logs returns a tuple pairing a status (bool, int or long) with a string.
 */
using System;
using System.Collections.Generic;

namespace VMHelper
{
    public interface IAmEsxiWeb
    {
        /// <summary>
        /// Snapshot calls report their status as a bool, unlike most other members, which return an
        /// int.
        /// </summary>
        Tuple<bool, string> CreateSnapshot(OpContext opContext);

        Tuple<bool, string> RemoveSnapshot(OpContext opContext);

        Tuple<int, string> OpenCBT(OpContext opContext);

        Tuple<int, string> AddConfig(OpContext opContext, string keyName, string keyValue);

        Tuple<int, string> CloseVM(string vmid, string vmName);

        Tuple<int, string> DownloadConfig(string vmid, string vmName, string outFile = "");

        Tuple<int, string> UploadConfig(string vmid, string vmName, string cfgFileName);

        Tuple<int, string> CreateVM(OpContext opContext, string cfgFileName);

        Tuple<int, string> RemoveVM(string vmid);

        /// <summary>
        /// 添加磁盘
        /// </summary>
        Tuple<int, string> AddDisk(OpContext ctx);

        void Close();

        /// <summary>
        /// The tuple's first item is a long, the same type UnregisterVM takes as its VM id.
        /// </summary>
        Tuple<long, string> RegisterVM(string cfgPath);

        Tuple<int, string> UnregisterVM(long vmId);

        Tuple<int, string> Rename(string srcPath, string destPath);

        List<string> Logs { get; }

        Tuple<int, string> CreateDisk(string pa, string dt, string st, long size);

        /// <summary>
        /// NFS version 3 is the default, and the user name and password default to empty strings.
        /// </summary>
        Tuple<int, string> MountNfsToDatastore(string nfsServer, string nfsFolder, string nfsStoreName, bool isNfs3 = true, string userName = "", string pwd = "");

        Tuple<int, string> RemoveNFSDatastore(string datastoreName);

        Tuple<int, string> PowerOnVM(string vmid, string vmName);

        Tuple<int, string> ReloadConfig(string vmid);

        Tuple<int, string> CreateFolder(string folderName);

        Tuple<int, string> DeleteFolder(string folderFullPath);

        Tuple<int, string> AddDiskForVM(int vmId, List<FreeDiskInfo> addInfos);

        Tuple<int, string> ScanVmfs();
    }
}
