using System;
using RPC.VM;
using RPC.MSG;
using WELBELOR.HyperVClient;

namespace UtilService
{
    /// <summary>
    /// Each public method answers one remote call from the Thrift processor in Service; every
    /// result comes straight from Proxy with no added checks.
    /// </summary>
    internal class HyperVHandler : RpcHyperVOperator.Iface, RpcHyperVOperator.ISync
    {
        /// <summary>
        /// 添加虚拟机所在的ｖｃｅｎｔｅｒ
        /// </summary>
        /// <param name="addMsg"></param>
        /// <returns></returns>
        public VMCenter GetVCenter(MsgAddVCenter addMsg)
        {
            return Proxy.GetVCenter(addMsg);
        }

        /// <summary>
        /// 获取某台虚拟机的详细信息
        /// </summary>
        /// <returns></returns>
        public ResponseGetVMDetail GetVMDetail(MsgGetVMDetailFromVHost theVM)
        {
            // A failed lookup gives null, which reaches the caller as MissingResult.
            return Proxy.GetVmDetail(theVM).Item2;
        }

        /// <summary>
        /// 数据备份
        /// </summary>
        /// <param name="execParam"></param>
        /// <returns></returns>
        public int BackupExec(Int32 iTaskID, VMBackupExecParam execParam)
        {
            return Proxy.BackupExec(iTaskID, execParam);
        }

        /// <summary>
        /// 数据恢复
        /// </summary>
        /// <returns></returns>
        public int RecoveryExec(Int32 iTaskID, VMRestoreExecParam execParam)
        {
            return Proxy.RecoveryExec(iTaskID, execParam);
        }

        /// <summary>
        /// 设置任务状态
        /// </summary>
        /// <param name="iTaskID"></param>
        /// <param name="iStat"></param>
        /// <returns></returns>
        public int SetTaskStat(Int32 iTaskID, Int32 iStat)
        {
            return Proxy.SetTaskStatus(iTaskID, iStat);
        }
    }
}
