/*
 * Sends one HTTP request synchronously and reports the outcome as a pair: true with the UTF-8
 * response body, or false with the exception message. InvokePost and InvokeGet only fix the
 * method, and GET passes an empty body. Failures, including an error status from the server, are
 * caught rather than thrown. The response is closed on both paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace WELBELOR.HyperV.Common
{
    public class DataResult
    {
        public DataResult()
        { 
        }


        public int Code { get; set; }

        public string ErrorMessage { get; set; }
    }

    public class HttpProvider
    {

        /// <summary>
        /// Format template: a host placed into {0} gives a URL under /test/.
        /// </summary>
        public static  string rawUrl = "http://{0}/test/";

        public static Tuple<bool, string> InvokePost(string url, string body)
        {

            return HttpProvider.Invoke(url, "POST", body);
        }

        public static Tuple<bool, string> InvokeGet(string url)
        {

            return HttpProvider.Invoke(url, "GET", "");
        }


        public static Tuple<bool, string> Invoke(string url, string method, string body)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                if (url.ToLower().Trim().StartsWith("https://"))
                {
                    request.ServerCertificateValidationCallback = (sender, certificate, chain, policyErrors) => { return policyErrors == SslPolicyErrors.None; };
                }
                request.Method = method;
                if (string.IsNullOrEmpty(body))
                {
                    // An empty or null body sends an explicit zero length and never opens the
                    // request stream.
                    request.ContentLength = 0;
                }
                else
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    // Length counts UTF-8 bytes, not characters: "é" is one character but two
                    // bytes.
                    request.ContentLength = data.Length;
                    Stream st = request.GetRequestStream();
                    st.Write(data, 0, data.Length);
                    st.Close();
                }
                response = (HttpWebResponse)request.GetResponse();
                Stream ss = response.GetResponseStream();
                byte[] buffer = new byte[1024];
                string result = "";
                // The first read happens before the loop, and a read returning 0 marks end of
                // stream, so an empty response body gives "".
                int byteSize = ss.Read(buffer, 0, buffer.Length);
                using (MemoryStream ms = new MemoryStream())
                {
                    while (byteSize > 0)
                    {
                        ms.Write(buffer, 0, byteSize);
                        byteSize = ss.Read(buffer, 0, buffer.Length);
                    }
                    result = Encoding.UTF8.GetString(ms.ToArray());
                }
                ss.Close();
                return new Tuple<bool, string>(true, result);
            }
            catch (Exception ex)
            {
                // An error status still carries a response, which holds the connection until closed.
                (ex as WebException)?.Response?.Close();
                return new Tuple<bool, string>(false, ex.Message);
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
        }
    }
}
