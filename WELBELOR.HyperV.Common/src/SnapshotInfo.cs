/*
 * One checkpoint, with its id, name, type, creation time, parent, paths and notes. It also holds
 * the VHD files tied to it as two string lists, and flags for base file and merge. Both lists
 * start empty, so callers can add to them without null checks.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public class SnapshotInfo
    {
        public SnapshotInfo()
        {
            VhdFiles = new List<string>();
            VhdFileNames = new List<string>();
        }
        public string SnapshotID { get; set; }

        public string Name { get; set; }

        public string SnapshotType { get; set; }

        public DateTime CreationTime { get; set; }

        public string ParentSnapshotName { get; set; }

        public string ParentSnapshotId { get; set; }

        public string Path { get; set; }

        public string SavePath { get; set; }

        public string Notes { get; set; }

        public bool IsDeleted { get; set; }

        public List<string> VhdFiles { get; set; }

        public List<string> VhdFileNames { get; set; }

        public bool IsBaseVhdFile { get; set; }

        public bool CanMerge { get; set; }
    }
}
