using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Codes used for results and errors; 4111 has two names, so converting that value to text can
    /// return either one.
    /// </summary>
    public enum ErrCodes
    {
        Err4005=4005,
        Err4007=4007,
        Err4010=4010,
        Err4018=4018,
        Err4021=4021,
        Err4022=4022,
        Err4029=4029,
        Err4030=4030,
        Err4031=4031,
        Err4032=4032,
        Err4051=4051,
        Err4052=4052,
        Err4053=4053,
        Err4054=4054,
        Res4110=4110,
        Err4111=4111,
        Res4102=4102,
        Err4105=4105,
        Err4106=4106,
        Res4109=4109, 
        Res4111 = 4111,
        Res4112 = 4112,
        Err4113 = 4113,
        Err4114 = 4114,
        Err4115 = 4115,
        Common4065 = 4065,
        Common4066 = 4066,
        Common4067 = 4067,
        Common4070 = 4070,
        Common4071 = 4071,
        Common4072 = 4072,
        Common4073 = 4073,
        Common4074 = 4074,
        Common4075 = 4075
    }

    //backup task status
		public enum TaskStatus
    {
			/// <summary>
			/// Task life cycle; Cancel and Finnish both end the task.
			/// </summary>
			TaskStatUnknown = 0,
			TaskStatCreated = 1,
			TaskStatPending = 2,
			TaskStatRunning = 3,
			TaskStatFinnish = 4,
			TaskStatCancel = 5
		}
   
   
        //backup job status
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

        //task status
        public enum BackupTaskStatus
        {
            Idle = 0,
            Active = 1
        }

    //backup location
        public enum BackupLocationType
        {
            LocalSystem = 0,
            RemoteNetwork = 1,
            LocalHypervsior = 2,
            /// <summary>
            /// Value 3 is unused; S3 is 4, matching StoreType.S3.
            /// </summary>
            S3 = 4
        }

}
