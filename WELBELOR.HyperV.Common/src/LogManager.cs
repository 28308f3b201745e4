/*
 * Appends timestamped entries to daily text files in a Log folder under the application base
 * directory, with separate Info_ and Error_ files per day. One static lock guards creation of the
 * single shared instance and serializes the file writes, so entries from concurrent threads don't
 * interleave. Each entry is a blank line, a dashed rule, the time, the method name and then the
 * message lines. A failed write is swallowed and the caller is not told.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WELBELOR.HyperV.Common
{
    public class LogManager
    {
        private static object lockObj = new object();

        private static LogManager instance;

        public static LogManager Instance
        {
            get
            {
                // Double-checked: the outer test skips the lock once the instance exists, and the
                // inner test stops a thread that waited on the lock from creating a second
                // instance.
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



        public  void WriteInfo(string method, string message)
        {

            // Directory creation sits outside the lock; CreateDirectory does nothing when the
            // folder already exists, so two racing callers both succeed.
            string dirPath = System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Log");
            if(!System.IO.Directory.Exists(dirPath))
                System.IO.Directory.CreateDirectory(dirPath);
            // The name comes from the local date at call time, so a new file starts after
            // midnight.
            string path = dirPath + "/Info_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            DateTime time = DateTime.Now;

            StreamWriter sw = null;
            lock (lockObj)
            {
                try
                {
                    // Append mode creates the file when it is missing and otherwise adds to its
                    // end.
                    sw = new StreamWriter(path, true);
                    sw.WriteLine("");
                    sw.WriteLine("----------------------------");
                    sw.WriteLine(time.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine(method);
                    sw.WriteLine(message);
                    sw.Close();
                }
                catch
                {
                }
                finally
                {
                    // Closing a writer twice is harmless, so this covers a throw mid-write without
                    // disturbing the normal path.
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }

        }



        public void WriteTest(string method, string message)
        {

          

        }



        /// <summary>
        /// Same layout as WriteInfo, but written to Error_ files; the writer is disposed even if a
        /// write throws.
        /// </summary>
        public void WriteError(string method, string message)
        {

            string dirPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            if (!System.IO.Directory.Exists(dirPath))
                System.IO.Directory.CreateDirectory(dirPath);
            string path = dirPath + "/Error_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            DateTime time = DateTime.Now;
            // Calls from several threads take the lock, so concurrent appends to the same file
            // don't overwrite each other.
            lock (lockObj)
            {
                try
                {
                    using var sw = new StreamWriter(path, true);
                    sw.WriteLine("");
                    sw.WriteLine("----------------------------");
                    sw.WriteLine(time.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine(method);
                    sw.WriteLine(message);
                    sw.Close();
                }
                catch
                {
                }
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
            lock (lockObj)
            {
                try
                {
                    using var sw = new StreamWriter(path, true);
                    sw.WriteLine("");
                    sw.WriteLine("----------------------------");
                    sw.WriteLine(time.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine(method);

                    // Each message gets its own line under one header; an empty list writes the
                    // header alone, and a null list throws inside the try after the header and is
                    // swallowed.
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
}
