/*
 * Resets a backup context for reuse by emptying its disk list when one exists, its logs and its
 * current task, and copies center connection details into a new CenterInfo.
 */
namespace WELBELOR.HyperV.Common
{
    public partial class BackupContext
    {
        public CenterInfo Center { get; set; }

        public void Reset()
        {
            if (DiskInfos != null)
                DiskInfos.Clear();
            Logs.Clear();
            CurrentTask = null;
        }
    }

    public partial class CenterInfo
    {
        public CenterInfo Clone()
        {
            return new CenterInfo
            {
                IPAddress = this.IPAddress,
                Name = this.Name,
                Password = Password,
                UserName = this.UserName,
                UUID = this.UUID
            };
        }
    }
}
