/*
 * Declares the reporting calls a running task makes, at task level and per item keyed by strUuid,
 * closed by End. Unlike RpcTaskCallBackVM.ISync it has SetTaskItemRealBackupMode and End but no
 * action calls, so RpcTaskCallBackVM.Client does not implement it directly.
 */
using RPC.CMN;
using RPC.VM;

namespace RPC.TASK
{
  /// <summary>
  /// Where a running task reports its progress and results: TaskCallBack over Thrift, HttpCallBack over HTTP.
  /// </summary>
  public interface ITaskCallBack
  {
    void SetTaskStat(int iTaskID, emTaskStat iStat);
    void SetTaskItemStat(int iTaskID, string strUuid, emTaskStat iStat);
    void SetTaskTotalSize(int iTaskID, long llTotalSize);
    void SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize);
    void SetTaskCompletedSize(int iTaskID, long llCompletedSize);
    void SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize);
    void SetTaskResult(int iTaskID, emTaskResult iResult, int iError, string stringErrorMsg);
    void SetTaskItemResult(int iTaskID, string strUuid, emTaskResult iResult, int iError, string stringErrorMsg);
    void SetTaskItemBackupDetail(int iTaskID, VMBackupMachineDetail vmBackupDetail);
    void SetTaskItemRealBackupMode(int iTaskID, string strUuid, int iNewBackupMode);
    void End();
  }
}
