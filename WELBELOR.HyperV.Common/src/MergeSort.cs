/*
 * One entry pairing a From value with a To value, ordered by Sort.
 */
namespace WELBELOR.HyperV.Common
{
    public class MergeSort
    {
        public int Sort { get; set; }

        public string From { get; set; }

        public string To { get; set; }
    }
}
