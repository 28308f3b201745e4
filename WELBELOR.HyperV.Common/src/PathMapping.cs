/*
 * Links a path to a share name and share path, records whether the connection succeeded, and lists
 * disks; Disks starts empty.
 */
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
    public class PathMapping
    {
        public PathMapping()
        {
            Disks = new List<string>();
        }

        public string Path { get; set; }

        public string ShareName { get; set; }

        public string SharePath { get; set; }

        public bool ConnectSucess { get; set; }

        public List<string> Disks { get; set; }
    }
}
