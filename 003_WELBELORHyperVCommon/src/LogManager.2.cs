using System;
using System.Collections.Generic;
using System.IO;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// A lazily created singleton; the double check keeps the lock off the path once the instance
    /// exists.
    /// </summary>
    public class LogManager
    {
        private static object lockObj = new object();

        private static LogManager instance;

        public static LogManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new LogManager();
                          
                        }


                    }
                }

                return instance;
            }
        }



        /// <summary>
        /// Appends a block to Log/Info_yyyy-MM-dd.txt under the app base directory; write errors
        /// are swallowed so logging never fails the caller.
        /// </summary>
        public  void WriteInfo(string method, string message)
        {

            string dirPath = System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Log");
            if(!System.IO.Directory.Exists(dirPath))
                System.IO.Directory.CreateDirectory(dirPath);
            // One file per day, chosen when the call runs, so entries written after midnight go to
            // the next day's file.
            string path = dirPath + "/Info_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            DateTime time = DateTime.Now;

            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(path, true);
                sw.WriteLine("");
                sw.WriteLine("----------------------------");
                // The "hh" format is a 12-hour clock with no AM/PM marker, so 01:00 and 13:00
                // print the same.
                sw.WriteLine(time.ToString("yyyy-MM-dd hh:mm:ss"));
                sw.WriteLine(method);
                sw.WriteLine(message);
                // Close runs again in finally, and a second Close on a StreamWriter does nothing.
                sw.Close();
            }
            catch
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

        }



        public void WriteTest(string method, string message)
        {

          

        }



        /// <summary>
        /// Same layout as WriteInfo, but written to Error_ files; there is no finally block, so the
        /// writer is not closed if a write throws.
        /// </summary>
        public void WriteError(string method, string message)
        {

            string dirPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            if (!System.IO.Directory.Exists(dirPath))
                System.IO.Directory.CreateDirectory(dirPath);
            string path = dirPath + "/Error_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            DateTime time = DateTime.Now;
            // Calls from several threads do not lock, so concurrent opens of the same file can
            // throw, and those entries are dropped silently.
            try
            {
                var sw = new StreamWriter(path, true);
                sw.WriteLine("");
                sw.WriteLine("----------------------------");
                sw.WriteLine(time.ToString("yyyy-MM-dd hh:mm:ss"));
                sw.WriteLine(method);
                sw.WriteLine(message);
                sw.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 输出带换行符的日志
        /// </summary>
        /// <param name="method"></param>
        /// <param name="messages"></param>
        public void WriteInfos(string method, List<string> messages)
        {

            string dirPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            if (!System.IO.Directory.Exists(dirPath))
                System.IO.Directory.CreateDirectory(dirPath);
            string path = dirPath + "/Info_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            DateTime time = DateTime.Now;
            try
            {
                var sw = new StreamWriter(path, true);
                sw.WriteLine("");
                sw.WriteLine("----------------------------");
                sw.WriteLine(time.ToString("yyyy-MM-dd hh:mm:ss"));
                sw.WriteLine(method);

                foreach (var message in messages)
                    sw.WriteLine(message);
                sw.Close();
            }
            catch
            {
            }

        }

    }
}
