/*
 * Pairs a snapshot with disk mapping details: a mapped snapshot name, separate snapshot and disk
 * times, two VHD lists, and base and merge flags. Neither list is created here.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public class SnapshotVhdMpping
    {
        public string SnapshotID { get; set; }

        public string Name { get; set; }

        public string DiskMappingSnapshotName { get; set; }

        public DateTime CreationTime { get; set; }

        public DateTime DiskTime { get; set; }

        public List<string> VhdFiles { get; set; }

        public List<string> VhdFileNames { get; set; }

        public bool IsBaseVhdFile { get; set; }

        public bool CanMerge { get; set; }
    }
}
