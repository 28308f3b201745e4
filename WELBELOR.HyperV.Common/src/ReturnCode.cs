/*
 * Defines uint return codes for results from method calls: zero means completed, Started is a
 * separate non-failure value, and each failure-type code follows Failed in sequence.
 */
using Newtonsoft.Json.Linq;
using System.Management;
using Newtonsoft.Json;
using System.Management.Automation.Runspaces;
using System.Management.Automation;

namespace WELBELOR.HyperV.Common
{
    public static class ReturnCode
    {
        public const uint Completed = 0x0;
        /// <summary>
        /// 0x1000 is 4096 in decimal, which sits apart from both success and the failure range.
        /// </summary>
        public const uint Started = 0x1000;
        /// <summary>
        /// Failure codes run contiguously from 0x8000 to 0x800A, so a value at or above Failed is
        /// neither Completed nor Started.
        /// </summary>
        public const uint Failed = 0x8000;
        public const uint AccessDenied = 0x8001;
        public const uint NotSupported = 0x8002;
        public const uint Unknown = 0x8003;
        public const uint Timeout = 0x8004;
        public const uint InvalidParameter = 0x8005;
        public const uint SystemInUse = 0x8006;
        public const uint InvalidState = 0x8007;
        public const uint IncorrectDataType = 0x8008;
        public const uint SystemNotAvailable = 0x8009;
        public const uint OutofMemory = 0x800A;
    }
}
