using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Pairs a snapshot with the virtual disk files it uses; VhdFiles and VhdFileNames stay null
    /// until assigned, since the constructor sets nothing.
    /// </summary>
    public class SnapshotVhdMpping 
    {
        public string SnapshotID { get; set; }
        public string Name { get; set; }

        public string DiskMappingSnapshotName { get; set; }
        public DateTime CreationTime { get; set; }

        public DateTime DiskTime { get; set; }

        public List<string> VhdFiles { get; set; }

        public List<string> VhdFileNames { get; set; }

        /// <summary>
        /// True when these disk files are the base image rather than a differencing layer on top of
        /// one.
        /// </summary>
        public bool IsBaseVhdFile { get; set; }
        //is differential snapshot,can merge as special vhd file
        public bool CanMerge { get; set; }

        public SnapshotVhdMpping()
        {


        }
    }

    /// <summary>
    /// Snapshot record read from the host; the constructor starts both file lists empty, so callers
    /// can add without null checks.
    /// </summary>
    public class SnapshotInfo
    {

        public string SnapshotID { get; set; }

        public string Name { get; set; }


        public string SnapshotType { get; set; }

        public DateTime CreationTime { get; set; }

        public string ParentSnapshotName { get; set; }


        public string ParentSnapshotId { get; set; }

        /// <summary>
        /// Path and SavePath are separate properties and are kept apart on restore.
        /// </summary>
        public string Path { get; set; }
        public string SavePath { get; set; }
        public string Notes { get; set; }
        public bool IsDeleted { get; set; }
        public List<string> VhdFiles { get; set; }

        public List<string> VhdFileNames { get; set; }

        public bool IsBaseVhdFile { get; set; }
        //is differential snapshot,can merge as special vhd file
        public bool CanMerge { get; set; }

        public SnapshotInfo()
        {
            VhdFiles = new List<string>();

            VhdFileNames = new List<string>();
        }
    }
}
