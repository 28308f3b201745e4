/*
 * One VM hard disk drive record: the owning VM by id and name, controller type, number and
 * location, disk number, path and name.
 */
using System;

namespace WELBELOR.HyperV.Common
{
    public class PSHardDiskDrive
    {
        public Guid VMId { get; set; }

        public string VMName { get; set; }

        public string ControllerType { get; set; }

        public int ControllerNumber { get; set; }

        public int ControllerLocation { get; set; }

        public int DiskNumber { get; set; }

        public string Path { get; set; }

        public string Name { get; set; }
    }
}
