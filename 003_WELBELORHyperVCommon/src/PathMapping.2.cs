using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{
  /// <summary>
  /// A local path exposed through a share; ConnectSucess records whether connecting worked, and
  /// Disks starts empty.
  /// </summary>
  public  class PathMapping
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
