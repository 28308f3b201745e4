namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// How many snapshots go with an export.
    /// </summary>
    public enum SnapshotExport
    {
        AllSnapshots = 0,
        NoSnapshots = 1,
        OneSnapshot = 2,
        OneSnapshotForBackup = 3
    }
}
