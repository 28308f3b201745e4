namespace UtilService
{
    //进程接口返回的数据结果
    public class DataResult
    {
        /// <summary>
        /// 返回的代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 返回的错误信息
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
