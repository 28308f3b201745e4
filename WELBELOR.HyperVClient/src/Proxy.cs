/*
 * Connects to Hyper-V hosts through HostManager to report their hosts and virtual machines, and
 * runs multi-machine backup and restore tasks whose progress and results go back to a client
 * through a per-task callback. BackupExec and RecoveryExec validate their request, register the
 * task in dicTask through InitTask, process machines grouped by host in parallel, report each
 * machine and then the whole task, and finally remove the task with ClearTask. While a task runs,
 * HostManager's progress events reach Instance_TaskProcessNotice, which finds the task in dicTask
 * and turns each machine's percentage into task progress through CalTotalPercent. SetTaskStatus
 * lets a caller outside mark a registered task as stopped, and both the loops and the progress
 * handler check for that. SetCallbackAddress must run before a task starts for that task to use
 * the new callback target.
 */
using WELBELOR.HyperV.API;
using WELBELOR.HyperV.Business;
using WELBELOR.HyperV.Common;
using WELBELOR.HyperVClient;
using RPC.CMN;
using RPC.COMMON;
using RPC.MSG;
using RPC.TASK;
using RPC.VM;
using RpcDefine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace WELBELOR.HyperVClient
{
    /// <summary>
    /// All state here is static and shared by every caller in the process.
    /// </summary>
    public static class Proxy
    {
        /// <summary>
        /// Running tasks keyed by task ID. InitTask adds entries, ClearTask removes them, and
        /// SetTaskStatus and the progress handler look them up; each of these four takes
        /// lock(dicTask) around the access.
        /// </summary>
        static Dictionary<int, WelbelorTask> dicTask = new Dictionary<int, WelbelorTask>();
        /// <summary>
        /// Callback target read by InitTask each time a task starts. Because it is static, a change
        /// made by SetCallbackAddress applies to every later task in the process, but not to tasks
        /// already running, whose callback object is already built.
        /// </summary>
        static string callBackAddr = "localhost";
        static short callBackPort = 9077;
        /// <summary>
        /// Entries are matched as case-insensitive substrings of the host OS name or caption.
        /// </summary>
        static List<string> NotSupportOS = null;
        /// <summary>
        /// Chooses between HttpCallBack and TaskCallBack in InitTask.
        /// </summary>
        static bool IsHttpCallback = false;
        /// <summary>
        /// Runs once, before the first use of any Proxy member, so the OS list is filled and the
        /// progress handler attached before GetVCenter or any task can run.
        /// </summary>
        static Proxy()
        {
            NotSupportOS = new List<string>();
            NotSupportOS.Add("Windows 7");
            NotSupportOS.Add("Windows Server 2008");
            NotSupportOS.Add("Windows Server 2012");
            // Subscribed once for the process; progress from every running task comes through this
            // handler.
            HostManager.Instance.TaskProcessNotice += Instance_TaskProcessNotice;
        }
        /// <summary>
        /// 设置与代理交互的客户端IP地址信息
        /// </summary>
        /// <param name="strAddr">ip地址</param>
        /// <param name="nPort">通讯端口</param>
        /// <param name="isHttp">是否是http</param>
        public static void SetCallbackAddress(string strAddr, short nPort, bool isHttp = false)
        {
            IsHttpCallback = isHttp;
            callBackAddr = strAddr;
            callBackPort = nPort;
        }
        /// <summary>
        /// 获取虚拟化环境信息
        /// </summary>
        /// <param name="addMsg"></param>
        /// <returns></returns>
        public static VMCenter GetVCenter(MsgAddVCenter addMsg)
        {
            // A null request returns an empty center whose header carries only the error code.
            if (addMsg == null)
            {
                VMCenter emptyCenter = new VMCenter() { Header = new RPC.CMN.RpcHeader() };
                emptyCenter.Header.IError = 4070;
                return emptyCenter;
            }
            // The connection fields of the request are copied into the result first, so every
            // error return below still carries the host IP, port, name and credentials of the
            // request.
            VMCenter vMCenter = new VMCenter()
            {
                Header = new RPC.CMN.RpcHeader(),
                IPort = addMsg.IPort,
                StrIP = addMsg.StrIP,
                StrPassword = addMsg.StrPassword,
                StrUserName = addMsg.StrUserName,
                StrName = addMsg.StrName
            };
            LogManager.Instance.WriteTest("GetVCenter", Newtonsoft.Json.JsonConvert.SerializeObject(addMsg));
            // Every later HostManager call in this method is keyed by this IP, after
            // InitHyperVManager has been called for it.
            var hostIP = addMsg.StrIP;
            // Login failure is reported as an invalid user or password, whatever the actual cause
            // of the failure.
            if (!HostManager.Instance.InitHyperVManager(hostIP, addMsg.StrUserName, addMsg.StrPassword, addMsg.IPort))
            {
                LogManager.Instance.WriteError("AddDevice", "Connect to vmHost failed.the username or password is invalid.");
                 
                vMCenter.Header.IError=(int)emErrors.Code_VMInvalidUserPass;

                return vMCenter;
            }
            try
            {
                var info= HostManager.Instance.CheckOS(hostIP);
                if (info != null)
                {
                    // For example, an OSName of "Microsoft Windows Server 2008 R2 Standard"
                    // matches the "Windows Server 2008" entry and lacks "2012 R2", so it returns
                    // Code_VMInvalidOS. A host that matches no entry never reaches the inner
                    // check.
                    foreach (var item in NotSupportOS)
                    {
                        // Matching is a case-insensitive substring test, so a name such as
                        // "Windows Server 2012 R2" also matches the "Windows Server 2012" entry
                        // and only the check below lets it through.
                        if (info.OSName.ToLower().IndexOf(item.ToLower()) >= 0 || info.OSCaption.ToLower().IndexOf(item.ToLower()) >= 0)
                        {
                            // Any host whose name or caption contains an unsupported entry is
                            // rejected unless both OSName and OSCaption contain "2012 R2"; if
                            // either one lacks it, the host gets Code_VMInvalidOS.
                            if (info.OSName.IndexOf("2012 R2") < 0 || info.OSCaption.IndexOf("2012 R2") < 0)
                            {
                                // Reached when OSName or OSCaption lacks "2012 R2" in exactly that
                                // case, because this test, unlike the list match, uses a
                                // case-sensitive IndexOf.
                                vMCenter.Header.IError=(int)emErrors.Code_VMInvalidOS;

                                return vMCenter;
                            }
                        }
                    }
                }
                else {
                    // A null result from CheckOS means the OS could not be read; this is treated
                    // as a connection failure and ends the call.
                    LogManager.Instance.WriteError("AddDevice", "Get host operation system info failed.");

                    vMCenter.Header.IError = (int)emErrors.Code_VMConnectFailed;

                    return vMCenter;
                }
            }
            catch (Exception ex)
            {
                // An exception from the OS check, unlike a null result, is only logged. The host
                // is then rejected neither for its OS nor for the connection, and listing
                // continues.
                LogManager.Instance.WriteInfo("AddDevice", "Get host operation system info failed." + ex.Message);
            }
            List<CenterInfo> centers = null;
            try
            {
                // A failure to list centers ends the call with Code_VMConnectFailed and no hosts.
                centers = HostManager.Instance.ListCenters(hostIP);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("AddDevice", "Connect to vmHost failed." + ex.Message);

                vMCenter.Header.IError=(int)emErrors.Code_VMConnectFailed;

                return vMCenter;
            }

            // Each center overwrites VecHosts and StrUuid, so the returned center holds only the
            // last host listed.
            foreach (var item in centers)
            {
                List<VmMachineInfo> machines = null;
                try
                {
                    // The machine list is fetched by host IP, so it is the same for every center
                    // in the loop.
                    machines = HostManager.Instance.ListVMMachinesByHost(hostIP, false);
                }
                catch (Exception ex)
                {
                    LogManager.Instance.WriteError("AddDevice", "Connect to vmHost failed." + ex.Message);

                    // A listing failure returns the center as filled so far. On a later pass of
                    // the loop, that may already include the host from an earlier center.
                    vMCenter.Header.IError =(int)emErrors.Code_GetVMListFailed;

                    return vMCenter;
                }
                // The host UUID is the center's UUID with the suffix "_HyperV", and the center's
                // StrUuid gets the same value just below, so center and host carry one identifier.
                var vmHost = new VMHost()
                {
                    StrIP = item.IPAddress,
                    StrName = item.Name,
                    StrUuid = item.UUID+"_HyperV",
                    VecMachines = new List<VMMachine>(),
                    VecStorages = new List<VMHostStroage>(),
                    IDeviceType = (int)VmType.HyperV,
                    StrVersion = item.OSVersion,
                    StrVersionDisplay = item.OSDescription
                };

                // Each storage of the center becomes one host storage, keeping its total and used
                // sizes, its name and its path.
                foreach (var mst in item.Storages)
                {
                    vmHost.VecStorages.Add(new VMHostStroage()
                    {
                        LlSizeTotal = mst.SizeTotal,
                        LlSizeUsed = mst.SizeUsed,
                        StrName = mst.StorageName,
                        StrPath = mst.StoragePath
                    });
                }
                vMCenter.VecHosts =new List<VMHost>() { vmHost };
                vMCenter.StrUuid = item.UUID+"_HyperV";

                foreach (var maIf in machines)
                {
                    // The host itself appears in the machine list and is skipped.
                    if (!maIf.IsHost)
                    {
                        // Inventory entries carry only CPU cores, memory, name and ID; sizes stay
                        // zero and the disk list stays empty, as in GetVmDetail.
                        VMMachine vmIf = new VMMachine()
                        {
                            ICpuCore = maIf.CPUNum,
                            IMemorySize = maIf.MemoryNum,
                            LlSizeAlloc = 0,
                            LlSizeReal = 0,
                            StrName = maIf.Name,
                            StrUuid = maIf.VmID,
                            VecDisks = new List<VMDisk>()
                        };

                        vmHost.VecMachines.Add(vmIf);
                    }
                }
            }

            return vMCenter;
        }

        /// <summary>
        /// Returns an error code paired with the machine detail, and the detail is non-null only
        /// when the code is Code_OK. The steps are: log in, look the machine up by UUID on that
        /// host, then map it into a VMMachine.
        /// </summary>
        public static Tuple<int, ResponseGetVMDetail> GetVmDetail(MsgGetVMDetailFromVHost theVM)
        {
            if (theVM == null)
            {
                LogManager.Instance.WriteError("GetVmDetail","The Parameter can not be null");
                // 4075 and 4074 are returned as raw codes rather than emErrors members.
                return new Tuple<int, ResponseGetVMDetail>(4075, null);
            }
            var hostIP = theVM.StrIP;
            // The port from the request is passed here, as in GetVCenter.
            if (!HostManager.Instance.InitHyperVManager(hostIP, theVM.StrUserName, theVM.StrPassword, theVM.IPort))
            {
                LogManager.Instance.WriteError("GetVmDetail","Connect to vmHost failed.the username or password is invalid.");

                return new Tuple<int, ResponseGetVMDetail>((int)emErrors.Code_VMInvalidUserPass, null);
            }

            try
            {
                VmMachineInfo mac= HostManager.Instance.GetVmDetail(hostIP,theVM.StrUuidVM);
                // A null result means the host has no machine with that UUID. It is reported as
                // Code_VMNotExists rather than as an exception.
                if (mac == null)
                {
                    LogManager.Instance.WriteError("GetVmDetail","The special vmHost is not exist.:" + theVM.StrUuidVM);

                    return new Tuple<int, ResponseGetVMDetail>((int)emErrors.Code_VMNotExists, null);
                }

                // The friendly name repeats the machine name, and the OS name comes from OSType;
                // no disks or sizes are filled in.
                var rGetVMDetail = new ResponseGetVMDetail()
                {
                    VmDetail = new VMMachine()
                    {
                        ICpuCore = mac.CPUNum,
                        IMemorySize = mac.MemoryNum,
                        LlSizeAlloc =  0,
                        LlSizeReal = 0,
                        StrName = mac.Name,
                        StrNameFriendly = mac.Name,
                        StrNameOS =mac.OSType,
                        StrUuid = mac.VmID,
                        VecDisks = new List<VMDisk>()
                    }
                };

                return new Tuple<int, ResponseGetVMDetail>((int)emErrors.Code_OK, rGetVMDetail);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("GetVmDetail","Fetch virtual machine:"+theVM.StrUuidVM+" information error:"+ex.Message);
                return new Tuple<int, ResponseGetVMDetail>(4074, null);
            }
        }
        /// <summary>
        /// 备份服务
        /// </summary>
        /// <param name="iTaskID"></param>
        /// <param name="execParam"></param>
        /// <returns></returns>
        public static int BackupExec(int iTaskID, VMBackupExecParam execParam)
        {
            // The return value covers the task as a whole: 4003 for invalid input, InitTask's code
            // when the start fails, Code_CallbackFailed when the final result cannot be sent, and
            // otherwise Code_OK. Per-machine failures do not change it; they reach the client
            // through the callback.
            LogManager.Instance.WriteInfo("BackupExec", $"begin exec backup taskID:{iTaskID}");
            LogManager.Instance.WriteTest("backupexec",Newtonsoft.Json.JsonConvert.SerializeObject(execParam));
            // This context exists only to collect DataCheck's messages for the log.
            BackupContext context = new BackupContext();
            if (!DataCheck(execParam,context))
            {
                LogManager.Instance.WriteInfos("BackupExec", context.Logs);
                return 4003;
            }
            // The validation context only collects messages; each machine builds its own context
            // below.
            context = null;
            // Each machine's share of the 100-point task progress, rounded down. With 3 machines
            // each gets 33, so progress from machines alone tops out at 99; the final
            // SetTaskCompletedSize(100) after the loop closes the gap.
            var vmPercent = Math.Floor(100m / execParam.BackupVMs.Count);
            // On failure InitTask has already logged and cleaned up, so its error code is returned
            // as it is, with no task left registered.
            int result=InitTask(iTaskID, vmPercent, "BackupExec");
            if (result !=(int)emErrors.Code_OK)
            {
               
                return result;
            }

            // The same task object is shared by every loop body below and by the progress handler,
            // which finds it through dicTask.
            WelbelorTask task = dicTask[iTaskID];
            // Machines are grouped by host; up to 10 hosts run in parallel, while machines on the
            // same host run one after another.
            var vmCenters = execParam.BackupVMs.GroupBy(vm => vm.StrVCenterIP).ToList();
            var paralle = new ParallelOptions();
            paralle.MaxDegreeOfParallelism = 10;
            Parallel.ForEach(vmCenters, paralle,center =>
            {
                // Stop is checked before each host and each machine; a machine already running is
                // not interrupted here.
                if (task.TaskStatus == (int)taskState.TaskState_Stop)
                {
                    return;
                }
                foreach (var vm in center.ToList())
                {
                    // Checked again before each machine, so after a stop the remaining machines on
                    // this host get no item report at all.
                    if (task.TaskStatus == (int)taskState.TaskState_Stop)
                    {
                        return;
                    }
                    var ret = (int)emErrors.Code_OK;
                    // The backup path is the storage root, or the root joined with the machine's
                    // own folder when one is given; root "D:\bk" and folder "vm1" give
                    // "D:\bk\vm1". Only FULLBACKUP sets IsFullbackup; incremental and differential
                    // modes both leave it false.
                    var ctx = new BackupContext()
                    {
                        BackupPath = string.IsNullOrEmpty(vm.StrBackupFolder)? execParam.BackupStorage.StrUriPath:Path.Combine(execParam.BackupStorage.StrUriPath, vm.StrBackupFolder),
                        UserName = execParam.BackupStorage.StrUserName,
                        Password = execParam.BackupStorage.StrPassword,
                        StoreType = GetStoreType(execParam.BackupStorage.ITargetType),
                        IsFullbackup = (vm.BackupMode == (int)VmBackupModels.FULLBACKUP)
                    };
                    ctx.iTaskID = iTaskID;
                    ctx.VMId = vm.StrUuid;
                    ctx.VmPercent = vmPercent;
                    // Every machine of the task gets the same backup date, converted from the
                    // request's IBackuptime and StrBackuptime rather than taken from the clock.
                    ctx.BackupDate = Utils.GetCSharpDateTime(execParam.IBackuptime, execParam.StrBackuptime);
                    ctx.CurrentTask = task;
                    // The log line records both raw time inputs next to the converted date; a null
                    // StrBackuptime is shown as empty.
                    ctx.Logs.Add($"taskID:{iTaskID}=>Start backup VM:{vm.StrUuid}, BackupDate:{ctx.BackupDate.ToString("yyyy-MM-dd HH:mm:ss")},longtime:{execParam.IBackuptime},strBackupT:{execParam.StrBackuptime??""}");
                    try
                    {
                        // The item total is set to 100 so that item progress, like task progress,
                        // is counted in percent. The progress handler later reports
                        // CompletePercent against this total.
                        task.CallBack.SetTaskItemStat(iTaskID, vm.StrUuid, emTaskStat.TaskStat_Executing);
                        task.CallBack.SetTaskItemTotalSize(iTaskID, vm.StrUuid, 100);
                    }
                    catch (Exception ex)
                    {
                        ret = (int)emErrors.Code_CallbackFailed;
                        ctx.Logs.Add($"taskID:{iTaskID}, ErrorCode:{ret} =>backup VM:{vm.StrUuid} failed: Invoke callback failed:{ex.Message}");
                    }
                    int exRet = -1;
                    string message = "";
                    if (ret == (int)emErrors.Code_OK)
                    {
                        ctx.Logs.Add(" begin exec backup " + vm.StrUuid);
                        try
                        {
                            // The port argument is 0 here, while GetVCenter passes the port from
                            // the request; the Boolean result is ignored, so a failed login
                            // surfaces through BackupVmStart.
                            HostManager.Instance.InitHyperVManager(vm.StrVCenterIP, vm.StrVCenterUserName, vm.StrVCenterPassword, 0);
                            // BackupVmStart returns a result code and a message. A null message
                            // becomes empty, so the failed-item report always gets a string.
                            var tpRet = HostManager.Instance.BackupVmStart(vm.StrVCenterIP, ctx);
                            exRet = tpRet.Item1;
                            message = tpRet.Item2 ?? "";
                            ctx.Logs.Add($" exec backup Result {exRet}");
                        }
                        catch (Exception ex)
                        {
                            // An exception during login or backup becomes Code_ExecFailed for this
                            // machine only, and the next machine still runs.
                            exRet = (int)emErrors.Code_ExecFailed;
                            ctx.Logs.Add($" ErrorCode:{exRet} =>exec failed:{ex.Message}");
                        }
                    }

                    try
                    {
                        // exRet stays -1 when the initial callback failed, so such a machine gets
                        // no item result and no progress update.
                        if (exRet >= 0)
                        {
                            // A machine whose run returned Code_Task_Abort while the task is
                            // stopped gets no completed status and is counted neither as success
                            // nor as failure; every other non-negative result is reported.
                            if (exRet != (int)emErrors.Code_Task_Abort || task.TaskStatus != (int)taskState.TaskState_Stop)
                            {
                                task.CallBack.SetTaskItemStat(iTaskID, vm.StrUuid, emTaskStat.TaskStat_Completed);
                            
                                if (exRet == (int)emErrors.Code_OK)
                                {
                                    // After a success, the item total switches from the 100 set at
                                    // the start to the TotalSize the backup left in ctx.
                                    task.CallBack.SetTaskItemTotalSize(iTaskID, vm.StrUuid, ctx.TotalSize);
                                    task.CallBack.SetTaskItemResult(iTaskID, vm.StrUuid, emTaskResult.TaskResult_Success, (int)emErrors.Code_OK, "success");
                                    // GetMachineDetail reads the VM name and disk list that the
                                    // backup run stored in ctx.
                                    task.CallBack.SetTaskItemBackupDetail(iTaskID, GetMachineDetail(vm,ctx));
                                    // These counters are updated from several parallel loop bodies, so each
                                    // increment takes the task's lock.
                                    lock (task) task.SuccessCount++;
                                    task.AddTotalSize(ctx.TotalSize);
                                }
                                else
                                {
                                    task.CallBack.SetTaskItemResult(iTaskID, vm.StrUuid, emTaskResult.TaskResult_Failed, exRet, message);
                                    lock (task) task.FailedCount++;
                                }
                            }
                        }

                        if (exRet != (int)emErrors.Code_OK)
                        {
                            // Failed machines are pushed to their full share so the overall
                            // progress still moves forward; aborted machines of a stopped task are
                            // left as they were.
                            if (exRet != (int)emErrors.Code_Task_Abort || task.TaskStatus != (int)taskState.TaskState_Stop)
                            {
                                // Passing 100 records the machine's whole share. With 4 machines
                                // VMPercent is 25, so a failed machine counts 25 toward the task
                                // total.
                                CalTotalPercent(task, 100, vm.StrUuid);
                                task.CallBack.SetTaskCompletedSize(iTaskID, (long)task.TotalPercent);
                            }
                        }
                        // A backup that succeeded while the task was being stopped is removed
                        // again, so a cancelled task leaves no partial set of backups behind.
                        if (exRet == (int)emErrors.Code_OK && task.TaskStatus == (int)taskState.TaskState_Stop)
                        {
                            HostManager.Instance.RemoveBackup(vm.StrVCenterIP, ctx);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A callback failure while reporting one machine is only logged, and the
                        // loop goes on with the next machine on this host.
                        ret = (int)emErrors.Code_CallbackFailed;
                        ctx.Logs.Add($"taskID:{iTaskID}, ErrorCode:{ret} =>set task item result failed:{ex.Message}");
                    }
                    // Each machine's messages are collected in ctx and written in one call once
                    // the machine is done, then cleared.
                    LogManager.Instance.WriteInfos("BackupExc", ctx.Logs);
                    ctx.Logs.Clear();
                    ctx = null;
                    WinAPI.ClearMemory();
                }

            });

            try
            {
                // A stopped task is reported as cancelled even when some machines already
                // finished; otherwise the result is a warning for a mix, success when nothing
                // failed, and failure when nothing succeeded.
                if (task.TaskStatus != (int)taskState.TaskState_Stop)
                {

                    task.CallBack.SetTaskCompletedSize(iTaskID, 100);
                    // The task total, set to 100 at the start, is replaced by the TotalSize that
                    // the successful machines added through AddTotalSize.
                    task.CallBack.SetTaskTotalSize(iTaskID, task.TotalSize);
                    task.CallBack.SetTaskStat(iTaskID, emTaskStat.TaskStat_Completed);
                    // For example, 3 successes and 1 failure give IgnoreWarning, 4 successes give
                    // Success, and 4 failures give Failed. With both counts at zero, as when no
                    // machine got past its first callback, the result is Success.
                    if (task.FailedCount > 0 && task.SuccessCount > 0)
                    {
                        task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_IgnoreWarning, (int)emErrors.Code_OK, "");
                    }
                    else if (task.FailedCount == 0)
                    {
                        task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_Success, (int)emErrors.Code_OK, "success");
                    }
                    else
                    {
                        task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_Failed, (int)emErrors.Code_VMBACKUP_ERROR, null);
                    }
                }
                else
                {
                    task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_Cansel, (int)emErrors.Code_OK, null);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("BackupExec", $"taskID:{iTaskID}=>set task result failed:{ex.Message}");
                return (int)emErrors.Code_CallbackFailed;
            }
            finally
            {
                // Runs on every path, including the early return after a callback failure, so the
                // callback is ended and the task entry removed.
                ClearTask(iTaskID, task.CallBack);               
            }
            WinAPI.ClearMemory();
            LogManager.Instance.WriteInfo("BackupExec", $"Backup finish, TaskID:{iTaskID}");
            return (int)emErrors.Code_OK;
        }

        /// <summary>
        /// Builds the detail sent for a successfully backed-up machine from what the backup run
        /// left in ctx: its name and one VMDisk per disk. A disk at "D:\VMs\disk1.vhdx" gets the
        /// storage path "D:\VMs".
        /// </summary>
        private static VMBackupMachineDetail GetMachineDetail(VMBackupMachineExecItem item, BackupContext bakCtx)
        {
            var machineDetail = new VMBackupMachineDetail()
            {
                StrUuid = item.StrUuid,
                StrName = bakCtx.VmName,
                ListDisks = new List<VMDisk>()
            };
            // The storage path is the disk path up to its last backslash or slash.
            foreach (VmVHDisk disk in bakCtx.DiskInfos)
            {
                var vmDisk = new VMDisk()
                {
                    IChannel = disk.ControllerNumber,
                    LlSizeAlloc = disk.allocSize,
                    LlSizeReal = disk.RealSize,
                    StrStoragePath = disk.Path.Substring(0, disk.Path.LastIndexOfAny(new[] { '\\', '/' })),
                    StrUuid = disk.ID,
                    StrName = disk.Name
                };
                machineDetail.ListDisks.Add(vmDisk);

            }
            return machineDetail;
        }

        /// <summary>
        /// Stops at the first failed check, so the log holds exactly one reason. Of the host
        /// credentials only the user name is required; an empty password passes.
        /// </summary>
        private static bool DataCheck(VMBackupExecParam execParam, BackupContext context)
        {
            if (execParam == null)
            {
                context.Logs.Add("input param is null.");
                return false;
            }
            // Zero backup time is rejected because it is later turned into the backup date and
            // folder name.
            if (execParam.IBackuptime == 0)
            {
                context.Logs.Add("iBackuptim can not be empty.");
                return false;
            }
            if (execParam.BackupStorage == null || string.IsNullOrEmpty(execParam.BackupStorage.StrUriPath))
            {
                context.Logs.Add("backup storage is null || backup storage path is empty.");
                return false;
            }
            if (execParam.BackupVMs == null || execParam.BackupVMs.Count == 0)
            {
                context.Logs.Add("backup vm list can not be empty.");
                return false;
            }
            foreach (var item in execParam.BackupVMs)
            {
                // Only the unknown mode is rejected here; every other value is passed on to the
                // backup.
                if (item.BackupMode == ((int)VmBackupModels.UNKNOWVMMETHOD))
                {
                    context.Logs.Add("VM's backup mode unknown.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrVCenterIP))
                {
                    context.Logs.Add("vcenter ip can not be empty.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrVCenterUserName))
                {
                    context.Logs.Add("vcenter user name can not be empty.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrUuid))
                {
                    context.Logs.Add("VM uuid can not be empty.");
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// An unregistered ID is ignored, so ClearTask serves both InitTask's failure path and the
        /// end of a finished task. Afterwards SetTaskStatus reports Code_TaskNotExisted for the ID.
        /// </summary>
        private static void ClearTask(int iTaskID, ITaskCallBack taskCallBack)
        {
            if (taskCallBack != null)
            {
                taskCallBack.End();
                taskCallBack = null;
            }
            
            lock (dicTask)
            {
                if (dicTask.ContainsKey(iTaskID))
                {
                    dicTask.Remove(iTaskID);
                }
            }
            GC.Collect();
        }

        /// <summary>
        /// Restores each listed machine the same way BackupExec backs machines up: validate,
        /// register, run hosts in parallel, report items and then the task, and clean up. The
        /// differences are that machines are grouped by target host, items are reported under the
        /// source UUID, and nothing restored is removed when the task is stopped. Invalid input
        /// returns Code_Param_Invalid.
        /// </summary>
        public static int RecoveryExec(int iTaskID, VMRestoreExecParam execParam)
        {
            LogManager.Instance.WriteInfo("RecoveryExec", $"begin exec restore taskID:{iTaskID}");
            LogManager.Instance.WriteTest("RecoveryExec", Newtonsoft.Json.JsonConvert.SerializeObject(execParam));
            RestoreContext context = new RestoreContext();
            if (!DataCheck(execParam,context))
            {
                LogManager.Instance.WriteInfos("RecoveryExec", context.Logs);
             
                return (int)emErrors.Code_Param_Invalid;
            }
            // DataCheck guarantees a non-empty list, so this division is never by zero.
            var vmPercent = Math.Floor(100m / execParam.ListVMs.Count);
            int result=InitTask(iTaskID, vmPercent, "RecoveryExec");
            if (result != (int)emErrors.Code_OK)
            {
                return result;
            }
            WelbelorTask task = dicTask[iTaskID];
            var vmCenters = execParam.ListVMs.GroupBy(vm => vm.StrTargetVCenterIP).ToList();
            var paralle = new ParallelOptions();
            paralle.MaxDegreeOfParallelism = 10;
            Parallel.ForEach(vmCenters, paralle, center =>
            {
                if (task.TaskStatus == (int)taskState.TaskState_Stop)
                {
                    return;
                }
                foreach (var vm in center.ToList())
                {
                    if (task.TaskStatus == (int)taskState.TaskState_Stop)
                    {
                        return;
                    }
                    var ret = (int)emErrors.Code_OK;
                    // GetRestoreContext builds the target settings and the ordered list of backup
                    // folders this machine is restored from.
                    var ctx = GetRestoreContext(vm,iTaskID);
                    ctx.CurrentTask = task;
                    try
                    {
                        task.CallBack.SetTaskItemStat(iTaskID, vm.StrSrcUuid, emTaskStat.TaskStat_Executing);
                        task.CallBack.SetTaskItemTotalSize(iTaskID, vm.StrSrcUuid, 100);
                    }
                    catch (Exception ex)
                    {
                        ret = (int)emErrors.Code_CallbackFailed;
                        ctx.Logs.Add($"taskID:{iTaskID}, ErrorCode:{ret} =>Restore VM:{vm.StrSrcUuid} failed: Invoke callback failed:{ex.Message}");
                    }
                    int exRet = -1;
                    string message = "";
                    if (ret == (int)emErrors.Code_OK)
                    {
                        ctx.Logs.Add(" begin exec restore " + vm.StrSrcUuid);
                        try
                        {
                            // A remote failure inside RestoreVirtualMachine becomes
                            // Code_Restore_Exec_Failed for this machine only; the other machines
                            // go on.
                            HostManager.Instance.InitHyperVManager(vm.StrTargetVCenterIP, vm.StrTargetVCenterUserName, vm.StrTargetVCenterPassword, 0);
                            // RestoreVirtualMachine returns a result code and a message, which are
                            // handled like BackupVmStart's result.
                            var tpRet = HostManager.Instance.RestoreVirtualMachine(vm.StrTargetVCenterIP,ctx);
                            exRet = tpRet.Item1;
                            message = tpRet.Item2 ?? "";
                            ctx.Logs.Add($" exec restore Result: {exRet} {message}");
                        }
                        catch (Exception ex)
                        {
                            exRet = (int)emErrors.Code_Restore_Exec_Failed;
                            ctx.Logs.Add($" ErrorCode:{exRet} =>exec failed:{ex.Message}");
                        }
                    }
                    try
                    {
                        if (exRet >= 0)
                        {
                            if (exRet != (int)emErrors.Code_Task_Abort || task.TaskStatus != (int)taskState.TaskState_Stop)
                            {
                                task.CallBack.SetTaskItemStat(iTaskID, vm.StrSrcUuid, emTaskStat.TaskStat_Completed);
                            
                                if (exRet == (int)emErrors.Code_OK)
                                {
                                    // Here the counter and size are updated before the item
                                    // callbacks, so a callback failure after this point still
                                    // leaves the machine counted as a success.
                                    lock (task) task.SuccessCount++;
                                    task.AddTotalSize(ctx.TotalSize);
                                    task.CallBack.SetTaskItemTotalSize(iTaskID, vm.StrSrcUuid, ctx.TotalSize);
                                    task.CallBack.SetTaskItemResult(iTaskID, vm.StrSrcUuid, emTaskResult.TaskResult_Success, (int)emErrors.Code_OK, "success");
                                }
                                else
                                {
                                    lock (task) task.FailedCount++;
                                    task.CallBack.SetTaskItemResult(iTaskID, vm.StrSrcUuid, emTaskResult.TaskResult_Failed, exRet, message);
                                }
                            }
                        }

                        if (exRet != (int)emErrors.Code_OK)
                        {
                            if (exRet != (int)emErrors.Code_Task_Abort || task.TaskStatus != (int)taskState.TaskState_Stop)
                            {
                                CalTotalPercent(task, 100, vm.StrSrcUuid);
                                task.CallBack.SetTaskCompletedSize(iTaskID, (long)task.TotalPercent);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ret = (int)emErrors.Code_CallbackFailed;
                        ctx.Logs.Add($"taskID:{iTaskID}, ErrorCode:{ret} =>set task item result failed:{ex.Message}");
                    }
                    LogManager.Instance.WriteInfos("RecoveryExec",ctx.Logs);
                    ctx.Logs.Clear();
                    GC.Collect();
                }

            });

            try
            {
                if (task.TaskStatus != (int)taskState.TaskState_Stop)
                {

                    task.CallBack.SetTaskCompletedSize(iTaskID, 100);
                    task.CallBack.SetTaskTotalSize(iTaskID, task.TotalSize);
                    task.CallBack.SetTaskStat(iTaskID, emTaskStat.TaskStat_Completed);
                    if (task.FailedCount > 0 && task.SuccessCount>0)
                    {
                        task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_IgnoreWarning, (int)emErrors.Code_OK, "");
                    }
                    else if (task.FailedCount == 0)                        
                    {
                        task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_Success, (int)emErrors.Code_OK, "success");
                    }
                    else
                    {
                        // Restore failures are reported with the same error code as backup
                        // failures.
                        task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_Failed, (int)emErrors.Code_VMBACKUP_ERROR, null);
                    }
                }
                else
                {
                    task.CallBack.SetTaskResult(iTaskID, emTaskResult.TaskResult_Cansel, (int)emErrors.Code_OK, null);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("RecoveryExec",$"taskID:{iTaskID}=>set task result failed:{ex.Message}");
                return (int)emErrors.Code_CallbackFailed;
            }
            finally
            {
            
                ClearTask(iTaskID, task.CallBack);
            }
            
            WinAPI.ClearMemory();
            return (int)emErrors.Code_OK;
        }

        /// <summary>
        /// Each entry in BackupFileList names one backup folder by its time and type. Incremental
        /// points come first in ascending backup time, and the selected backup is appended last.
        /// </summary>
        private static RestoreContext GetRestoreContext(VMRestoreMachineExecItem item, int iTaskID)
        {
            var restoreCtx = new RestoreContext()
            {
                BackupFileFullFolder=Path.Combine(item.BackupStorage.StrUriPath,item.StrBackupFolder),
                BackupFileList=new List<RestoreFileInfo>(),
                LocationType= GetStoreTypeRestore(item.BackupStorage.ITargetType)
            };
            restoreCtx.VmName = item.StrSrcName;
            restoreCtx.iTaskID = iTaskID;
            restoreCtx.VMId = item.StrSrcUuid;
            // A new machine is imported and also gets a fresh ID; both flags follow BIsNew.
            restoreCtx.IsImport = item.BIsNew;
            restoreCtx.GenerateNewId = item.BIsNew;
            restoreCtx.UserName= item.BackupStorage.StrUserName;
            restoreCtx.Password = item.BackupStorage.StrPassword;
            restoreCtx.TargetFolderPath = item.StrTargetStorage;
            restoreCtx.NewVMName = item.StrTargetName;
            restoreCtx.CpuCores = item.ITargetCpuCore;
            restoreCtx.MemorySize = item.ITargetMemorySize;
            //增量对应的时间点
            item.PointList?.OrderBy(p=>p.IBackupTime).ToList().ForEach(pl => {
                var dtp = Utils.GetCSharpDateTime(pl.IBackupTime, pl.StrBackupTime);
                restoreCtx.BackupFileList.Add(new RestoreFileInfo()
                {
                    Mode = "d----",
                    Name = $"{dtp.ToString("yyyy-MM-dd HH-mm-ss")} {GetBackupType(pl.IBackupMode)}",
                    LastWriteTime = dtp,
                    LocationType = restoreCtx.LocationType,
                    UserName = restoreCtx.UserName,
                    Password = restoreCtx.Password,
                    StartPath = restoreCtx.BackupFileFullFolder
                });
            });
            //对应的顶层备份文件夹 有可能为差异备份或增量备份
            var dt = Utils.GetCSharpDateTime(item.IBackuptime, item.StrBackuptime);
            // Added after the sorted points, so the selected backup is always the last entry,
            // whatever its time relative to them.
            restoreCtx.BackupFileList.Add(new RestoreFileInfo()
            {
                Mode = "d----",
                Name = $"{dt.ToString("yyyy-MM-dd HH-mm-ss")} {GetBackupType(item.IBackupMode)}",
                LastWriteTime = dt,
                LocationType = restoreCtx.LocationType,
                UserName = restoreCtx.UserName,
                Password = restoreCtx.Password,
                StartPath = restoreCtx.BackupFileFullFolder
            });
            return restoreCtx;
        }

        /// <summary>
        /// Builds the task's callback, registers the task, and tells the client that the task has
        /// started with a total of 100. If the callback cannot be built, it returns
        /// Code_CallbackFailed before anything is registered; a failure after registration cleans
        /// up and returns 4027.
        /// </summary>
        private static int InitTask(int iTaskID, decimal vmPercent, string method)
        {
            ITaskCallBack callBack=null;
            try
            {
                // The callback transport is chosen by the last SetCallbackAddress call; by default
                // TCP to localhost:9077.
                if (IsHttpCallback)
                {
                    callBack = new HttpCallBack(callBackAddr, callBackPort);
                }
                else {
                    callBack = new TaskCallBack(callBackAddr, callBackPort);
                }

            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError(method, $"taskID:{iTaskID}=>Invoke Callback failed:{ex.Message}");
                return (int)emErrors.Code_CallbackFailed;
            }
            // VMPercent is kept on the task so CalTotalPercent can scale each machine's progress
            // to its share.
            var task = new WelbelorTask()
            {
                TaskID = iTaskID,
                VMPercent = vmPercent,
                CallBack = callBack
            };
            try
            {
                // A repeated task ID replaces the earlier entry, so a running task with the same
                // ID loses its dictionary entry.
                lock (dicTask)
                {
                    if (dicTask.ContainsKey(iTaskID))
                    {
                        dicTask[iTaskID] = task;
                    }
                    else
                    {
                        dicTask.Add(iTaskID, task);
                    }
                }
                // The task total is fixed at 100 because progress is reported in percentage
                // points, not bytes.
                callBack.SetTaskTotalSize(iTaskID, 100);
                callBack.SetTaskStat(iTaskID, emTaskStat.TaskStat_Executing);
                return (int)emErrors.Code_OK;
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("BackupExec", $"taskID:{iTaskID}=>unknown error:{ex.Message}");

                // Ends the callback and drops the just-added entry so a failed start leaves no
                // task registered.
                ClearTask(iTaskID, callBack);
                return 4027;
            }
        }

        /// <summary>
        /// Unlike the backup check, backup time and storage are required per machine, as each
        /// restore item carries its own. The storage path itself is not checked here.
        /// </summary>
        private static bool DataCheck(VMRestoreExecParam execParam, RestoreContext context)
        {
            if (execParam == null)
            {
                context.Logs.Add("input param is null.");
                return false;
            }
            if (execParam.ListVMs == null ||execParam.ListVMs.Count == 0)
            {
                context.Logs.Add("VM list can not be empty.");
                return false;
            }
            foreach (var item in execParam.ListVMs)
            {
                if (item.IBackuptime == 0)
                {
                    context.Logs.Add("backup time must gether than zero.");
                    return false;
                }
                if (item.IBackupMode == ((int)VmBackupModels.UNKNOWVMMETHOD))
                {
                    context.Logs.Add("Unsupport's backup mode.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrSrcName))
                {
                    context.Logs.Add("vm name can not be null.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrSrcUuid))
                {
                    context.Logs.Add("vm uuid can not be null.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrTargetVCenterIP))
                {
                    context.Logs.Add("vcenter IP can not be null.");
                    return false;
                }
                if (string.IsNullOrEmpty(item.StrTargetVCenterUserName))
                {
                    context.Logs.Add("Target vcenter user name can not be null.");
                    return false;
                }
                if (item.BackupStorage == null)
                {
                    context.Logs.Add("backup storage can not be null.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets a registered task's status to whatever value is given. Setting TaskState_Stop makes
        /// the running loops stop before their next host or machine, and makes the progress handler
        /// drop further events. A task never started, or already removed by ClearTask, gives
        /// Code_TaskNotExisted.
        /// </summary>
        public static int SetTaskStatus(int iTaskID, int iStatus)
        {
            bool isExists = false;
            lock (dicTask)
            {
                isExists = dicTask.ContainsKey(iTaskID);
                if (isExists)
                    dicTask[iTaskID].TaskStatus = iStatus;
            }
            if (!isExists)
            {
                return (int)emErrors.Code_TaskNotExisted;
            }
            return (int)emErrors.Code_OK;
        }

        private static string GetBackupType(int backupMode) {
            // Incremental and differential backups both give "INCR", so restore folder names do
            // not tell them apart.
            switch ((VmBackupModels)backupMode) {
                case VmBackupModels.FULLBACKUP:return "FULL";
                case VmBackupModels.INCREMENTBACKUP:
                case VmBackupModels.DIFFBACKUP:return "INCR";
                // Unknown modes give "U", which matches no folder written by a backup.
                default: return "U";
            }
        }

        /// <summary>
        /// Maps a backup request's storage type to HostManager's store type. The three local kinds
        /// share LocalPath, and both remote Windows kinds share RemoteWin.
        /// </summary>
        private static StoreType GetStoreType(int targetType) {
            // Enum.ToObject accepts any integer, so undefined storage types fall to Unknown rather
            // than throwing.
            var target = Enum.ToObject(typeof(emStorageType),targetType);
            if (target is emStorageType stt) {
                switch (stt) {
                    case emStorageType.Backup_Store_Type_Local:
                    case emStorageType.Backup_Store_Type_LocalDevice:
                    case emStorageType.Backup_Store_Type_LocalFolder:
                        return StoreType.LocalPath;
                    case emStorageType.Backup_Store_Type_RemoteWin:
                    case emStorageType.Backup_Store_Type_RemoteWin_2:
                        return StoreType.RemoteWin;
                    case emStorageType.Backup_Store_Type_GlusterFS:
                        return StoreType.GlusterFS;
                }
            }
            return StoreType.Unknown;
        }

        /// <summary>
        /// Same input mapping as GetStoreType, but to the location type the restore context uses.
        /// </summary>
        private static BackupLocationType GetStoreTypeRestore(int targetType)
        {
            var target = Enum.ToObject(typeof(emStorageType), targetType);
            if (target is emStorageType stt)
            {
                switch (stt)
                {
                    case emStorageType.Backup_Store_Type_Local:
                    case emStorageType.Backup_Store_Type_LocalDevice:
                    case emStorageType.Backup_Store_Type_LocalFolder:
                        return BackupLocationType.Local;
                    case emStorageType.Backup_Store_Type_RemoteWin:
                    case emStorageType.Backup_Store_Type_RemoteWin_2:
                        return BackupLocationType.Remote;
                    case emStorageType.Backup_Store_Type_GlusterFS:
                        // GlusterFS maps to LocalWithRemote for restore but to StoreType.GlusterFS
                        // for backup.
                        return BackupLocationType.LocalWithRemote;
                }
            }
            return BackupLocationType.Unknown;
        }
        /// <summary>
        /// 进度通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Instance_TaskProcessNotice(object sender, BackupProcessNoticeEvent e)
        {
            // Zero and negative progress are ignored, so the per-machine bookkeeping only ever
            // records real progress from this event.
            if (e.CompletePercent <= 0) return;
            // Events can arrive after ClearTask has removed the task; those are dropped.
            WelbelorTask task;
            lock (dicTask)
                if (!dicTask.TryGetValue(e.TaskID, out task)) return;
            if (task == null) return;
            // A stopped task gets no further progress, including the notice that the backup
            // switched to full.
            if (task.TaskStatus == (int)taskState.TaskState_Stop)
                return;
            // The backend reports that it switched to a full backup, so the real mode is sent
            // before the progress. This call sits outside the try, so a callback failure here
            // propagates to the event raiser.
            if (e.Action == "ChangeToFulBackup")
            {
                task.CallBack.SetTaskItemRealBackupMode(e.TaskID, e.VMID, (int)VmBackupModels.FULLBACKUP);
            }
            // Any failure in these three calls is caught and discarded, so a lost progress update
            // never reaches the event raiser.
            try
            {
                // Item progress goes out as the raw percent, matching the item total of 100 set
                // when the machine started. The task's completed size is then the recomputed total
                // percent, cut to a whole number.
                task.CallBack.SetTaskItemCompletedSize(e.TaskID, e.VMID, e.CompletePercent);
                CalTotalPercent(task, e.CompletePercent,e.VMID);
                task.CallBack.SetTaskCompletedSize(e.TaskID, (long)task.TotalPercent);
            }
            catch { 
            }
        }

        /// <summary>
        /// Records a machine's progress as a share of the task and recomputes the task total. The
        /// machine's entry is replaced rather than added to, so a later report supersedes an
        /// earlier one for the same machine.
        /// </summary>
        private static void CalTotalPercent(WelbelorTask task,int vmCurrentPercent,string VMID) {
            // Scales a machine's own 0–100 progress onto its share of the task. With 3 machines
            // VMPercent is 33, so 50% of one machine adds Floor(33 * 50 / 100) = 16.
            var vmCompletedPercent = Math.Floor(task.VMPercent * vmCurrentPercent / 100);
            // The floor can exceed the per-machine share only when vmCurrentPercent is above 100;
            // the cap keeps one machine from contributing more than its share.
            if (vmCompletedPercent > task.VMPercent) vmCompletedPercent = task.VMPercent;
            // Machines on several hosts report in parallel, so the list is only touched under its lock.
            lock (task.VmPercents)
            {
                // For example, with 4 machines VMPercent is 25. A report of 80 stores Floor(25 *
                // 80 / 100) = 20, and a later report of 100 replaces it with 25.
                var vmProcess = task.VmPercents.Find(v => v.VMID == VMID);
                if (vmProcess == null)
                {
                    vmProcess = new VmProcess
                    {
                        VMID = VMID,
                        Percent = vmCompletedPercent
                    };
                    task.VmPercents.Add(vmProcess);
                }
                else 
                {
                    vmProcess.Percent = vmCompletedPercent;
                }
                // The task total is recomputed by GetTotoalPercent from the whole list while the
                // list is still locked.
                task.TotalPercent= task.GetTotoalPercent();
            }
        }
    }
}
