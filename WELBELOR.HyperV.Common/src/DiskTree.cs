/*
 * A node in a tree of disk files. It links up to one parent by name and path, and down to its
 * children through name and path lists. It also holds a level value, the snapshot tied to it and
 * its length. ChildDisks and ChildPaths start null.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public class DiskTree
    {
        /// <summary>
        /// 磁盘标识符
        /// </summary>
        public string DiskName { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// 标识符
        /// </summary>
        public string ParentDiskName { get; set; }

        public string ParentPath { get; set; }

        public List<string> ChildDisks { get; set; }

        public List<string> ChildPaths { get; set; }

        public int Level { get; set; }
        
        public string SnapshotId { get; set; }

        public string SnapshotName { get; set; }

        public long Length { get; set; }

        /// <summary>
        /// 磁盘的创建时间，发生了快照
        /// </summary>
        public DateTime SnapshotTime { get; set; }
    }
}
