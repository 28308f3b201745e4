/*
 * Carries one received HTTP request: its listener context, method, raw body and a key-value
 * dictionary, which starts empty rather than null.
 */
using System.Collections.Generic;
using System.Net;

namespace WELBELOR.HyperV.Common
{
    public class DataAccept
    {

        public DataAccept()
        { 
            KeyValuePairs = new Dictionary<string, string>();
        }

        public Dictionary<string, string> KeyValuePairs { get; set; }

        public string RawData { get; set; }

        public string HttpMethd { get; set; }

        public HttpListenerContext Context { get; set; }

    }
}
