namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// The numeric values are passed on as the export choice, so they must not be renumbered.
    /// </summary>
    public enum SnapshotExport
    {
        AllSnapshots = 0, //All snapshots of the virtual machine are captured.
        NoSnapshots = 1,
        OneSnapshot = 2,  //Only a single snapshot/checkpoint is captured.
        OneSnapshotForBackup = 3,  //Also known as per-RCT, only one snapshot is captured for backup applications. (This option is for internal use in a backup scenarios only.)
    }
}
