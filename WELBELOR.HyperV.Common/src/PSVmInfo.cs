/*
 * One VM record as a flat set of properties. It covers identity (VMId and Id) and names,
 * configuration and snapshot folders, generation, CPU usage, creation time, memory figures and
 * processor count. It also covers clustering, metering and deletion flags, and state and status
 * text. It holds no logic. State and Status are strings, so any comparison against them is a plain
 * text match.
 */
using System;

namespace WELBELOR.HyperV.Common
{
    public class PSVmInfo
    {
        public Guid VMId
        {
            get;set;
        }


        public string VMName { get; set; }

        public string ComputerName { get; set; }


        public string ConfigurationLocation { get; set; }

        public int CPUUsage { get; set; }

        public DateTime CreationTime { get; set; }

        public int Generation { get; set; }

        public Guid Id { get; set; }

        public bool IsClustered { get; set; }

        public bool IsDeleted { get; set; }

        public long MemoryAssigned { get; set; }

        public long MemoryMaximum { get; set; }

        public long MemoryStartup { get; set; }


        public string Name { get; set; }

        public string Path { get; set; }

        public string PrimaryStatusDescription { get; set; }

        public long ProcessorCount { get; set; }
        public bool ResourceMeteringEnabled { get; set; }


        public string SnapshotFileLocation { get; set; }

        public string State { get; set; }

        public string Status { get; set; }

        public string Version { get; set; }

    }
}
