/*
 * Adds a Center property, holding a CenterInfo, to the partial RestoreContext class.
 */
namespace WELBELOR.HyperV.Common
{
    public partial class RestoreContext
    {
        public CenterInfo Center { get; set; }
    }
}
