/*
 * One VM checkpoint record. It holds the checkpoint's id, name, creation time and path, and its
 * parent checkpoint by id and name. It also holds the owning VM, plus the memory, processor and
 * generation settings stored with it. It is pure data, with no logic of its own.
 */
using System;

namespace WELBELOR.HyperV.Common
{
    public class PSSnapShot
    {
        public string ComputerName { get; set; }

        public DateTime CreationTime { get; set; }

        public bool DynamicMemoryEnabled { get; set; }


        public int Generation { get; set; }

        public Guid Id { get; set; }

        public bool IsClustered { get; set; }

        public bool IsDeleted { get; set; }

        public long MemoryMaximum { get; set; }

        public long MemoryMinimum { get; set; }


        public long MemoryStartup { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public Guid ParentSnapshotId { get; set; }

        public string ParentSnapshotName { get; set; }

        public string Path { get; set; }


        public long ProcessorCount { get; set; }

        public long SizeOfSystemFiles { get; set; }

        public string Version { get; set; }

        public Guid VMId { get; set; }

        public string VMName { get; set; }

    }
}
