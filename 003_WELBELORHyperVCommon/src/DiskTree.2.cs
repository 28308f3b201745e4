using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// One node of a snapshot disk tree; Level is its depth, with ChildDisks and ChildPaths naming
    /// its children, and both lists may be null because nothing here creates them.
    /// </summary>
    public class DiskTree
    {
        public string DiskName { get; set; }

        public string Path { get; set; }

        public string ParentDiskName { get; set; }

        public string ParentPath { get; set; }

        public List<string> ChildDisks { get; set; }

        public List<string> ChildPaths { get; set; }

        public int Level { get; set; }

        public string SnapshotId { get; set; }

        public string SnapshotName { get; set; }

        public long Length { get; set; }

        public DateTime SnapshotTime { get; set; }

    }
}
