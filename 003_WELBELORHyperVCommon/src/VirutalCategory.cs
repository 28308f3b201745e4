namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// None is 0, the default for an unset field.
    /// </summary>
    public enum VirutalCategory
    {
        None,
        VMware,
        HyperV
    }
}
