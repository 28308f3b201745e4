/*
 * Progress and counters for one task that several workers may update at once. The success, failure
 * and status counts and a percentage use volatile fields written with Interlocked.Exchange. The
 * total size and the total percentage can be added to through Add methods under locks. CopyFiles
 * starts empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace WELBELOR.HyperV.Common
{
    public class TaskBase
    {
        public TaskBase()
        {
            CopyFiles = new List<string>();
        }

        public int TaskID { get; set; }

        private volatile int _successCnt;
        public int SuccessCount {
            set { Interlocked.Exchange(ref _successCnt, value); }
            get { return _successCnt; }
        }

        private volatile int _taskStatus;
        public int TaskStatus
        {
            set { Interlocked.Exchange(ref _taskStatus, value); }
            get { return _taskStatus; }
        }

        private volatile int _failedCnt;
        public int FailedCount
        {
            set { Interlocked.Exchange(ref _failedCnt, value); }
            get { return _failedCnt; }
        }

        public decimal VMPercent { get; set; }

        /// <summary>
        /// Static, so one lock is shared by every TaskBase instance, and size updates on different
        /// tasks wait on each other.
        /// </summary>
        private static object lockBackup = new object();
        private long _totalSize;
        public long TotalSize
        {
            get
            {
                lock (lockBackup)
                {
                    return _totalSize;
                }
            }
            set
            {
                lock (lockBackup)
                {
                    _totalSize = value;
                }
            }
        }


        /// <summary>
        /// Adds under the same lock as the TotalSize accessors, so adds made at the same time are
        /// not lost. For example, 100 plus adds of 30 and 20 from two threads ends at 150.
        /// </summary>
        public void AddTotalSize(long size)
        {
            lock (lockBackup)
            {
                _totalSize += size;
            }
        }

        private volatile int _totalPercent;
        public int TotalPercent
        {
            set { Interlocked.Exchange(ref _totalPercent, value); }
            get { return _totalPercent; }
        }

        private static object lockPercent = new object();
        /// <summary>
        /// Uses its own static lock. Starting from 40, AddTotalPercent(25) leaves 65; this method
        /// does not cap the sum at 100.
        /// </summary>
        public void AddTotalPercent(int vmPercent)
        {
            lock (lockPercent)
            {
                _totalPercent += vmPercent;
            }
        }

        public List<string> CopyFiles { get; set; }
    }


}
