namespace RPC.CMN
{
  /// <summary>
  /// Result codes of the agent's operations: Code_OK is 0, every failure above 0.
  /// </summary>
  public enum emErrors
  {
    Code_OK = 0,
    Code_VMInvalidUserPass = 1,
    Code_VMInvalidOS = 2,
    Code_VMConnectFailed = 3,
    Code_GetVMListFailed = 4,
    Code_VMNotExists = 5,
    Code_CallbackFailed = 6,
    Code_ExecFailed = 7,
    Code_Task_Abort = 8,
    Code_VMBACKUP_ERROR = 9,
    Code_Param_Invalid = 10,
    Code_Restore_Exec_Failed = 11,
    Code_TaskNotExisted = 12,
  }

  public enum emTaskStat
  {
    TaskStat_Executing = 1,
    TaskStat_Completed = 2,
  }

  public enum emTaskResult
  {
    TaskResult_Success = 1,
    TaskResult_Failed = 2,
    TaskResult_IgnoreWarning = 3,
    TaskResult_Cansel = 4,
  }
}

namespace RPC.COMMON
{
  public enum emStorageType
  {
    Backup_Store_Type_Local = 1,
    Backup_Store_Type_LocalDevice = 2,
    Backup_Store_Type_LocalFolder = 3,
    Backup_Store_Type_RemoteWin = 4,
    Backup_Store_Type_RemoteWin_2 = 5,
    Backup_Store_Type_GlusterFS = 6,
  }

  public enum VmType
  {
    HyperV = 1,
  }
}

namespace RpcDefine
{
  public enum VmBackupModels
  {
    UNKNOWVMMETHOD = 0,
    FULLBACKUP = 1,
    INCREMENTBACKUP = 2,
    DIFFBACKUP = 3,
  }

  /// <summary>
  /// States SetTaskStat sets on a running task; TaskState_Stop asks it to stop.
  /// </summary>
  public enum taskState
  {
    TaskState_Stop = 1,
  }
}
