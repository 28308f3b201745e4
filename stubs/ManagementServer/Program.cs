// Stands in for the backup management server: `listen` receives the agent's task callbacks (framed
// Thrift, multiplexed "RpcTaskCallBackVM", TCP 127.0.0.1:9077) and prints one line per call; the other
// commands send one RpcHyperVOperator call to the agent over the named pipe "piper" and print the answer.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using RPC.CMN;
using RPC.MSG;
using RPC.TASK;
using RPC.VM;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transports.Client;
using Thrift.Transports.Server;

namespace ManagementServer
{
    class Program
    {
        const string Usage = @"usage: ManagementServer listen [port]
       ManagementServer GetVCenter <ip> <user> <password> [port]
       ManagementServer GetVMDetail <ip> <user> <password> <vmUuid>
       ManagementServer BackupExec <taskId> <file.json>     (a VMBackupExecParam)
       ManagementServer RecoveryExec <taskId> <file.json>   (a VMRestoreExecParam)
       ManagementServer SetTaskStat <taskId> <stat>";

        static int Main(string[] args)
        {
            int n = args.Length;
            string cmd = n > 0 ? args[0] : "";
            if (cmd == "listen" && n <= 2)
            {
                return Listen(n == 2 ? int.Parse(args[1]) : 9077);
            }
            Func<RpcHyperVOperator.Client, object> call = null;
            if (cmd == "GetVCenter" && (n == 4 || n == 5))
                call = c => c.GetVCenter(new MsgAddVCenter { StrIP = args[1], StrUserName = args[2], StrPassword = args[3], IPort = n == 5 ? int.Parse(args[4]) : 0 });
            else if (cmd == "GetVMDetail" && n == 5)
                call = c => c.GetVMDetail(new MsgGetVMDetailFromVHost { StrIP = args[1], StrUserName = args[2], StrPassword = args[3], StrUuidVM = args[4] });
            else if (cmd == "BackupExec" && n == 3)
                call = c => c.BackupExec(int.Parse(args[1]), JsonConvert.DeserializeObject<VMBackupExecParam>(File.ReadAllText(args[2])));
            else if (cmd == "RecoveryExec" && n == 3)
                call = c => c.RecoveryExec(int.Parse(args[1]), JsonConvert.DeserializeObject<VMRestoreExecParam>(File.ReadAllText(args[2])));
            else if (cmd == "SetTaskStat" && n == 3)
                call = c => c.SetTaskStat(int.Parse(args[1]), int.Parse(args[2]));
            if (call == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            var transport = new TNamedPipeClientTransport("piper");
            transport.Open();
            using (var client = new RpcHyperVOperator.Client(new TBinaryProtocol(transport)))
            {
                Console.WriteLine(JsonConvert.SerializeObject(call(client), Formatting.Indented));
            }
            return 0;
        }

        static int Listen(int port)
        {
            var processor = new TMultiplexedProcessor();
            processor.RegisterProcessor("RpcTaskCallBackVM", new RpcTaskCallBackVM.Processor(new CallBackPrinter()));
            var server = new TThreadPoolServer(processor, new TServerSocket(port));
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; server.Stop(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; server.Stop(); }))
            {
                CallBackPrinter.Line($"listening for task callbacks on 127.0.0.1:{port}");
                // Serve returns once Ctrl+C or SIGTERM has stopped the server.
                server.Serve();
            }
            return 0;
        }
    }

    /// <summary>
    /// Prints each task callback the agent sends as one line with its values.
    /// </summary>
    class CallBackPrinter : RpcTaskCallBackVM.Iface
    {
        public static void Line(string text)
        {
            Console.WriteLine(text);
            Console.Out.Flush();
        }

        public void SetTaskStat(int iTaskID, emTaskStat iStat) { Line($"SetTaskStat task={iTaskID} stat={iStat}"); }
        public void SetTaskItemStat(int iTaskID, string strUuid, emTaskStat iStat) { Line($"SetTaskItemStat task={iTaskID} uuid={strUuid} stat={iStat}"); }
        public void SetTaskTotalSize(int iTaskID, long llTotalSize) { Line($"SetTaskTotalSize task={iTaskID} size={llTotalSize}"); }
        public void SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize) { Line($"SetTaskItemTotalSize task={iTaskID} uuid={strUuid} size={llTotalSize}"); }
        public void SetTaskCompletedSize(int iTaskID, long llCompletedSize) { Line($"SetTaskCompletedSize task={iTaskID} size={llCompletedSize}"); }
        public void SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize) { Line($"SetTaskItemCompletedSize task={iTaskID} uuid={strUuid} size={llCompletedSize}"); }
        public void SetTaskResult(int iTaskID, emTaskResult iResult, int iError, string strErrorMsg) { Line($"SetTaskResult task={iTaskID} result={iResult} error={iError} msg={strErrorMsg}"); }
        public void SetTaskItemResult(int iTaskID, string strUuid, emTaskResult iResult, int iError, string strErrorMsg) { Line($"SetTaskItemResult task={iTaskID} uuid={strUuid} result={iResult} error={iError} msg={strErrorMsg}"); }
        public void SetTaskAction(int iTaskID, int iActionId) { Line($"SetTaskAction task={iTaskID} action={iActionId}"); }
        public void SetTaskItemAction(int iTaskID, string strUuid, int iActionId) { Line($"SetTaskItemAction task={iTaskID} uuid={strUuid} action={iActionId}"); }
        public void SetTaskItemBackupDetail(int iTaskID, VMBackupMachineDetail vmBackupDetail) { Line($"SetTaskItemBackupDetail task={iTaskID} detail={JsonConvert.SerializeObject(vmBackupDetail)}"); }
        public void SetTaskItemBackupMode(int iTaskID, string strUuid, int iNewBackupMode) { Line($"SetTaskItemBackupMode task={iTaskID} uuid={strUuid} mode={iNewBackupMode}"); }
    }
}
