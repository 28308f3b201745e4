using System;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Return values of management method calls; Started means an asynchronous job was created, so
    /// the caller must follow the job to learn the real outcome.
    /// </summary>
    public static class ReturnCode
    {
        public const UInt32 Completed = 0;
        public const UInt32 Started = 4096;
        /// <summary>
        /// Every failure code sits at 32768 or above, so Completed and Started are the only success
        /// values.
        /// </summary>
        public const UInt32 Failed = 32768;
        public const UInt32 AccessDenied = 32769;
        public const UInt32 NotSupported = 32770;
        public const UInt32 Unknown = 32771;
        public const UInt32 Timeout = 32772;
        public const UInt32 InvalidParameter = 32773;
        public const UInt32 SystemInUse = 32774;
        public const UInt32 InvalidState = 32775;
        public const UInt32 IncorrectDataType = 32776;
        public const UInt32 SystemNotAvailable = 32777;
        public const UInt32 OutofMemory = 32778;
    }
}
