using System;
using ZenriLiaPT.Services;
using JTLib;
using System.Management;
using MicroUtil;
using MSPSEngine.Core;
using RPC.VM;
using RPC.MSG;

namespace UtilService
{
    /// <summary>
    /// Each public method answers one remote call from the Thrift processor in Service; every
    /// result comes straight from VirtualPlatformEngine with no added checks.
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
            VMCenter center = new VMCenter();

            // All figures are filled through ref into the fields of the new center, so center must
            // exist before the call; fields the engine leaves unset keep their defaults.
            VirtualPlatformEngine.ReqVMWarePerformanceStatic(
                addMsg.VMIP,
                addMsg.Username,
                addMsg.Password,
                ref center.CPUTotalUsePercent,
                ref center.TotalMemory,
                ref center.TotalVMDiskSize,
                ref center.TotalVMDiskUsage,
                ref center.AvaiableMemory,
                ref center.UsedVMDiskSize,
                ref center.AvailableVMDiskSize,
                ref center.OSVersion,
                ref center.VirtualType,
                ref center.VMCPUName
            );

            // ManagerIP is copied from the request, not reported by the engine.
            center.ManagerIP = addMsg.VMIP;

            return center;
        }

        /// <summary>
        /// 获取某台虚拟机的详细信息
        /// </summary>
        /// <returns></returns>
        public ResponseGetVMDetail GetVMDetail(MsgGetVMDetailFromVHost theVM)
        {
            ResponseGetVMDetail detials = new ResponseGetVMDetail();
            // VM must be allocated before GetJTVM, which fills it in through ref.
            detials.VM = new VMItemInfo();

            VirtualPlatformEngine.GetJTVM(theVM.ManagementIP, theVM.VMGuid, ref detials.VM);

            // The disk count is only needed by the call's signature and is discarded; the caller
            // sees just the disk list.
            int diskCount=0;

            VirtualPlatformEngine.ReqVMDiskInfo(theVM.ManagementIP,theVM.VMGuid,false,ref diskCount,ref detials.VMDiskItems);

            return detials;
        }

        /// <summary>
        /// 数据备份
        /// </summary>
        /// <param name="execParam"></param>
        /// <returns></returns>
        public int BackupExec(Int32 iTaskID, VMBackupExecParam execParam)
        {
            // The engine's result is cast to int for the Thrift reply.
            return (int)VirtualPlatformEngine.BackupExec(iTaskID, execParam);
        }

        /// <summary>
        /// 数据恢复
        /// </summary>
        /// <returns></returns>
        public int RecoveryExec(Int32 iTaskID, VMRestoreExecParam execParam)
        {
            return (int)VirtualPlatformEngine.RecoveryExec(iTaskID, execParam);
        }

        /// <summary>
        /// 设置任务状态
        /// </summary>
        /// <param name="iTaskID"></param>
        /// <param name="iStat"></param>
        /// <returns></returns>
        public int SetTaskStat(Int32 iTaskID, Int32 iStat)
        {
            return VirtualPlatformEngine.SetTaskStat(iTaskID, iStat);
        }
    }
}
