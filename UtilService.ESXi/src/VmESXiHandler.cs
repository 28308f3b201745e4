/*
 * Implements both RPC VMware operator interfaces as one handler class. Most members return a fixed
 * result without reading their arguments: the success code, null, true, or a new default object.
 * ClearMemory forces full garbage collection and, on Windows NT, trims the process working set.
 * InitVCenterAndEsxi looks up, or creates and stores, a CvCenter keyed by vCenter IP in a
 * caller-supplied Hashtable.
 */
#define DEBUG
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VMM65;
using RPC;
using RPC.VM;
using RPC.ERR;
using RPC.CMN;
using RPC.TASK;
using RPC.MSG;
using System.Diagnostics;
namespace UtilService
{
    public class VmESXiHandler : RPC.VM.RpcVMWareOperator.Iface, RPC.VM.RpcVMWareOperator.ISync
    {
        private Hashtable m_hashVmObj = new Hashtable();

        private Dictionary<int, emTaskStat> m_hashTaskStatus = new Dictionary<int, emTaskStat>();

        private VmManager m_vmmanager = null;

        private static readonly object m_lockObject = new object();

        /// <summary>
        /// Win32 import used only by ClearMemory; it exists only on the Windows NT family, hence
        /// the platform check there.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process,

        int minSize, int maxSize);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearMemory()
        {
            // With an empty try, the finally block runs as a constrained execution region, so a
            // thread abort cannot cut the collection and trim short.
            RuntimeHelpers.PrepareConstrainedRegions();
            try { }
            finally
            {
                GC.Collect();
                // Waiting lets finalizers release what they hold, so the collection at the end of
                // the method can reclaim those objects too.
                GC.WaitForPendingFinalizers();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Passing -1 for both sizes asks Windows to move as many pages as it can out
                    // of the working set.
                    SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                }
            }

            GC.Collect(); 
        }

        public VmESXiHandler()
        {
        }

        /// <summary>
        /// Reports every task as cancelled, whatever the ID.
        /// </summary>
        public bool IsCancel(int iTaskID)
        {
            return true;
        }

        public String NormalPathToPrefixPath(String strPath)
        {
            return null;
        }

        public static int ComparerBackupTime(BackupPointItem p1, BackupPointItem p2)
        {
            return 0;
        }

        public VMCenter GetVCenter(MsgAddVCenter addMsg)
        {
            return null;
        }

        public ResponseGetVMDetail GetVMDetail(MsgGetVMDetailFromVHost theVM)
        {
            return null;
        }

        public int GetThumbprint(CvCenter vCenter, CvExsi vExsi, ref string strThumpprint)
        {
            // Leaves strThumpprint unchanged and reports success.
            return (int)emVMErrorCode.VEC_NOERROR;
        }

        public int BackupExec(int iTaskID, VMBackupExecParam execParam)
        {
            return (int)emVMErrorCode.VEC_NOERROR;
        }

        private void InvokeCallback(RPC.TASK.TaskCallBack taskCallBack,int iProgress, int iTaskID,string StrUuid,int BackupMode, int errCode, string errText)
        {
        }

        private void Operater_SSHConnectionFailed(object sender, EventArgs e)
        {
        }

        public int RestoreExec(int iTaskID, RPC.VM.VMRestoreExecParam execParam)
        {
            return (int)emVMErrorCode.VEC_NOERROR;
        }

        public int RestoreExecV2(int iTaskID, RPC.VM.VMRestoreExecParamV2 execParam)
        {
            return (int)emVMErrorCode.VEC_NOERROR;
        }


        private void MappingID(int tid)
        {
        }

        private String GetSplitChar(String backupPath)
        {
            return null;
        }

        public VMFastRestoreReturn FastRestoreExec(int iTaskID, RPC.VM.VMFastRestoreExecParam execParam)
        {
            return null;
        }

        /// <summary>
        /// Reads only hashVCenter and vCenterIP; the credentials, port and host IP are not used,
        /// exsi is always null and the return value is always null.
        /// </summary>
        private CErrorInfo InitVCenterAndEsxi(Hashtable hashVCenter, String vCenterIP, String centerUserName,
            String centerPwd, int centerPort, String vHostIP, out CvCenter vCenter, out CvExsi exsi,bool bGetVM = false)
        {
            exsi = null;
            if(hashVCenter == null)
            {
                // A table created here is local, so with a null argument the new CvCenter is
                // stored nowhere the caller can see, and each such call gets a fresh instance.
                hashVCenter = new Hashtable();
            }
            
            if (hashVCenter.ContainsKey(vCenterIP))
            {
                // The as-cast yields null if the stored value is not a CvCenter.
                vCenter = (hashVCenter[vCenterIP] as CvCenter);
            }
            else
            {
                vCenter = new CvCenter();
                // Caching by IP means a second call with the same IP and table returns the same
                // CvCenter instance.
                hashVCenter[vCenterIP] = vCenter;
            }

            return null;
        }

        public int FastRestoreDelete(int iTaskID, VMFastRestoreDeleteParam deleteParam)
        {
            return (int)emVMErrorCode.VEC_NOERROR;
        }

        private CVirtualMachine GetVmEntity(String strUuid, CvExsi esxi,String vmName)
        {
            return null;
        }

        public VMRelocateReturn RelocateVMachine(int iTaskID, VMRelocateExecParam execParam)
        {
            return null;
        }

        private VMRelocateReturn MigrateFromBackupPoints(int iTaskID, VMRelocateExecParam execParam)
        {
            return null;
        }

        private VMRelocateReturn MigrateFromInstantVMchine(int iTaskID, VMRelocateExecParam execParam)
        {
            return null;
        }

        public int SetTaskStat(int iTaskID, int iStat)
        {
            return (int)emVMErrorCode.VEC_NOERROR;
        }


        /// <summary>
        /// The Translate methods ignore their argument; all but TranslateHostStroage, which returns
        /// null, return a new default object.
        /// </summary>
        private VMCenter TranslateVCenter(CvCenter vCenter)
        {
            return new VMCenter();
        }

        private VMHost TranslateVmExsi(CvExsi exsi)
        {
            return new VMHost();
        }

        private VMHostStroage TranslateHostStroage(CvDatastore ds)
        {
            return null;
        }

        private VMMachine TranslateVMMachine(CVirtualMachine vm)
        {
            return new VMMachine();
        }

        private VMDisk TranslateVMDisk(CvDisk dsk)
        {
            return new VMDisk();
        }

        /// <summary>
        /// Like BackupExec, reports success for any task ID and parameters.
        /// </summary>
        public int BackupExecV2(int iTaskID, VMBackupExecParamV2 execParam)
        {
            return (int)emVMErrorCode.VEC_NOERROR;
        }
    }
}
