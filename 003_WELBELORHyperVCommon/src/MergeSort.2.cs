namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// One merge step, in Sort order, from the From path into the To path.
    /// </summary>
    public class MergeSort
    {

        public int Sort { get; set; }

        public string From { get; set; }

        public string To { get; set; }
    }
}
