namespace WELBELOR.HyperV.Common
{
    public enum StoreType
    {
        Local,
        Remote,
        VMHost,
        /// <summary>
        /// 3 is skipped so S3 keeps the same number as BackupLocationType.S3.
        /// </summary>
        S3 = 4
    }
}
