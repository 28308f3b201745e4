/*
 * Enums for job progress, backup location and task activity. BackupJobStatus is written by
 * Json.NET as its member name rather than its number; under default settings the other two are
 * written as integers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WELBELOR.HyperV.Common
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum BackupJobStatus
    {
        Idle = 0,
        Exporting = 1,
        Archiving = 2,
        Rotating = 3,
        Completed = 4,
        Canceled = 5
    }

    public enum BackupLocationType
    {
        /// <summary>
        /// 本地系统
        /// </summary>
        LocalSystem = 0,
        /// <summary>
        /// 共享目录
        /// </summary>
        RemoteNetwork = 1,
        /// <summary>
        /// 宿主机本地
        /// </summary>
        LocalHypervsior = 2,
        /// <summary>
        /// 亚马逊WIN10需求
        /// </summary>
        S3 = 4,
        Local = 5,
        Remote = 6,
        LocalWithRemote = 7,
        Unknown = 8
    }

    public enum BackupTaskStatus
    {
        Idle = 0,
        Active = 1
    }
}
