namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// One link in a differencing disk chain, with ParentPath pointing at the next disk and Sort
    /// giving its position in the chain.
    /// </summary>
    public class DiskChain
    {
        public string Path { get; set; }

        public string ParentPath { get; set; }

        public int Sort { get; set; }

        public int DiskIndex { get; set; }

        public long FileSize { get; set; }

        public long Size { get; set; }

        public string DiskIdentifier { get; set; }
    }
}
