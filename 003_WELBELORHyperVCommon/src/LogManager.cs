using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Writes plain-text logs under a Log folder beside the application, one file per day and kind.
    /// </summary>
    public class LogManager
    {
        private static object lockObj = new object();
        private static LogManager instance;
        /// <summary>
        /// Double-checked lock, so only one instance is created even when first calls race.
        /// </summary>
        public static LogManager Instance
        {
            get
            {
                if(instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                            instance = new LogManager();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Each entry is a blank line, a dashed separator, a timestamp, the method name, then the
        /// message.
        /// </summary>
        public void WriteInfo(string method, string message)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // The day part of the file name comes from the current date, so entries after midnight
            // go to a new file.
            string fileName = string.Format("{0}\\Info_{1}.txt", path, DateTime.Now.ToString("yyyy-MM-dd"));
            DateTime dt = DateTime.Now;
            try
            {
                StreamWriter swStream = new StreamWriter(fileName, append: true);
                swStream.WriteLine("");
                swStream.WriteLine($"----------------------------");
                // "hh" is a 12-hour clock with no AM/PM, so 09:00 and 21:00 print the same.
                swStream.WriteLine(dt.ToString("yyyy-MM-dd hh:mm:ss"));
                swStream.WriteLine(method);
                swStream.WriteLine(message);
                swStream.Close();
            }
            catch { }
        }

        /// <summary>
        /// Same layout as WriteInfo, but into the Error_ file for the day.
        /// </summary>
        public void WriteError(string method, string message)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            string fileName = string.Format("{0}\\Error_{1}.txt", path, DateTime.Now.ToString("yyyy-MM-dd"));
            DateTime dt = DateTime.Now;
            try
            {
                StreamWriter swStream = new StreamWriter(fileName, append: true);
                swStream.WriteLine("");
                swStream.WriteLine($"----------------------------");
                swStream.WriteLine(dt.ToString("yyyy-MM-dd hh:mm:ss"));
                swStream.WriteLine(method);
                swStream.WriteLine(message);
                swStream.Close();
            }
            catch { }
        }

        /// <summary>
        /// Writes several message lines under one header; a null list throws inside the try and is
        /// swallowed.
        /// </summary>
        public void WriteInfos(string method, List<string> messages)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            string fileName = string.Format("{0}\\Info_{1}.txt", path, DateTime.Now.ToString("yyyy-MM-dd"));
            DateTime dt = DateTime.Now;
            try
            {
                StreamWriter swStream = new StreamWriter(fileName, append: true);
                swStream.WriteLine("");
                swStream.WriteLine($"----------------------------");
                swStream.WriteLine(dt.ToString("yyyy-MM-dd hh:mm:ss"));
                swStream.WriteLine(method);
                foreach (string s in messages)
                {
                    swStream.WriteLine(s);
                }                
                swStream.Close();
            }
            catch { }
        }
    }
}
