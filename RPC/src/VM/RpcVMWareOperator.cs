/*
 * Declares the synchronous contract for operating on VMware: adding a vCenter, reading VM details,
 * running backup, restore, fast-restore and relocation jobs, and setting task status, each job
 * identified by an integer task ID.
 */
namespace RPC.VM
{
  public partial class RpcVMWareOperator {

    public interface ISync {
      VMCenter GetVCenter(RPC.MSG.MsgAddVCenter addMsg);
      RPC.MSG.ResponseGetVMDetail GetVMDetail(RPC.MSG.MsgGetVMDetailFromVHost theVM);
      int BackupExec(int iTaskID, VMBackupExecParam execParam);
      int RestoreExec(int iTaskID, VMRestoreExecParam execParam);
      int RestoreExecV2(int iTaskID, VMRestoreExecParamV2 execParam);
      VMFastRestoreReturn FastRestoreExec(int iTaskID, VMFastRestoreExecParam execParam);
      int FastRestoreDelete(int iTaskID, VMFastRestoreDeleteParam deleteParam);
      VMRelocateReturn RelocateVMachine(int iTaskID, VMRelocateExecParam execParam);
      int SetTaskStat(int iTaskID, int iStat);
      int BackupExecV2(int iTaskID, VMBackupExecParamV2 execParam);
    }

    /// <summary>
    /// Iface declares no members of its own, so implementing ISync's members fully satisfies it.
    /// </summary>
    public interface Iface : ISync {
    }

  }
}
