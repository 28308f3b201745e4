/*
 * Ties one disk path to its checkpoint and VM, with a deleted flag.
 */
using System;

namespace WELBELOR.HyperV.Common
{
    public class PSnapshotDisk
    {
        public string VMCheckpointId { get; set; }

        public string VMCheckpointName { get; set; }

        public string Path { get; set; }

        public Guid VMId { get; set; }

        public Guid VMSnapshotId { get; set; }

        public bool IsDeleted { get; set; }
    }


}
