using Microsoft.Win32;
using System.Collections.Generic;
using System.Management;
using System.Net;

namespace UtilService
{
    /// <summary>
    /// 接收到的数据，已经加密数据包与未加密数据包的区分
    /// </summary>
    public class DataAccept
    {
        /// <summary>
        /// 请求数据的键值对
        /// </summary>
        public Dictionary<string, string> KeyValuePairs { get; set; }

        /// <summary>
        /// 请求中的原始数据
        /// </summary>
        public string RawData { get; set; }

        /// <summary>
        /// Http的请求类型
        /// </summary>
        public string HttpMethd { get; set; }

        /// <summary>
        /// 上下文
        /// </summary>
        public HttpListenerContext Context { get; set; }
    }
}
