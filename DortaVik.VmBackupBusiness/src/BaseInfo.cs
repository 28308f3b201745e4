/*
 * Shared base giving each info object a settable Name.
 */
namespace DortaVik.VmBackupBusiness
{
    public class BaseInfo
    {
        /// <summary>
        /// 实际名称
        /// </summary>
        public string Name { get; set; }
    }
}
