/*
 * Checks the generated Thrift RPC code end to end. The first test serves a local Handler over a
 * named pipe and drives it through the generated client, covering struct replies, a missing
 * result, an unknown method name and a plain int call. The second test checks that TaskCallBack
 * sends its reports as framed binary calls to a TCP listener, and that reports made with no
 * listener return without throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RPC.CMN;
using RPC.MSG;
using RPC.TASK;
using RPC.VM;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport;
using Thrift.Transports.Client;
using Thrift.Transports.Server;
using Xunit;

namespace Tests
{
    public class RpcTests
    {
        /// <summary>
        /// Test implementation of the server interface whose return values the first test asserts
        /// on the client side.
        /// </summary>
        class Handler : RpcHyperVOperator.Iface
        {
            public VMCenter GetVCenter(MsgAddVCenter addMsg)
            {
                // Returning null for a struct result makes the server reply with no result field
                // set, the same case GetVMDetail exercises below.
                if (addMsg.StrIP == "none")
                    return null;
                var host = new VMHost { StrIP = addMsg.StrIP, StrName = "host", VecMachines = new List<VMMachine>(), VecStorages = new List<VMHostStroage>() };
                host.VecMachines.Add(new VMMachine { StrName = "vm1", StrUuid = "id1", ICpuCore = 2, IMemorySize = 4096, VecDisks = new List<VMDisk> { new VMDisk { StrName = "d0", LlSizeReal = 7 } } });
                host.VecStorages.Add(new VMHostStroage { StrName = "data", StrPath = "/data", LlSizeTotal = 100, LlSizeUsed = 40 });
                return new VMCenter { Header = new RpcHeader { IError = 0 }, StrIP = addMsg.StrIP, VecHosts = new List<VMHost> { host } };
            }
            public int BackupExec(int iTaskID, VMBackupExecParam execParam) { return 0; }
            public int RecoveryExec(int iTaskID, VMRestoreExecParam execParam) { return 0; }
            /// <summary>
            /// Returns the sum so the reply can be checked: SetTaskStat(5, 2) gives 7.
            /// </summary>
            public int SetTaskStat(int iTaskID, int iStat) { return iTaskID + iStat; }
            public ResponseGetVMDetail GetVMDetail(MsgGetVMDetailFromVHost theVM) { return null; }
        }

        [Fact]
        public void HyperVOperatorCallsCrossTheNamedPipe()
        {
            // A new GUID in the pipe name keeps concurrent or repeated runs from sharing a pipe.
            string pipe = "rpctest" + Guid.NewGuid().ToString("N");
            var server = new TThreadPoolServer(new RpcHyperVOperator.Processor(new Handler()), new TNamedPipeServerTransport(pipe));
            // Serve blocks until Stop, so it runs on its own thread while this thread acts as the
            // client.
            var serving = new Thread(server.Serve);
            serving.Start();
            var transport = new TNamedPipeClientTransport(pipe);
            transport.Open();
            var client = new RpcHyperVOperator.Client(new TBinaryProtocol(transport));

            VMCenter center = client.GetVCenter(new MsgAddVCenter { StrIP = "127.0.0.1" });
            VMMachine vm = center.VecHosts[0].VecMachines[0];
            Assert.Equal(("vm1", "id1", 2, 4096L, 7L), (vm.StrName, vm.StrUuid, vm.ICpuCore, vm.IMemorySize, vm.VecDisks[0].LlSizeReal));
            Assert.Equal(("/data", 100L, 40L), (center.VecHosts[0].VecStorages[0].StrPath, center.VecHosts[0].VecStorages[0].LlSizeTotal, center.VecHosts[0].VecStorages[0].LlSizeUsed));

            // GetVMDetail returns null, so the reply carries no success value and the generated
            // client throws MissingResult instead of returning null.
            var missing = Assert.Throws<TApplicationException>(() => client.GetVMDetail(new MsgGetVMDetailFromVHost()));
            Assert.Equal(TApplicationException.ExceptionType.MissingResult, missing.Type);

            // Writes a call by hand with a method name the processor does not know and sequence id
            // 9, through the client's own protocol and transport.
            var prot = client.OutputProtocol;
            prot.WriteMessageBegin(new TMessage("NoSuchCall", TMessageType.Call, 9));
            prot.WriteStructBegin(new TStruct("args"));
            prot.WriteFieldStop();
            prot.WriteStructEnd();
            prot.WriteMessageEnd();
            prot.Transport.Flush();
            TMessage reply = client.InputProtocol.ReadMessageBegin();
            var unknown = TApplicationException.Read(client.InputProtocol);
            client.InputProtocol.ReadMessageEnd();
            // The processor answers with an Exception message that keeps sequence id 9 and carries
            // UnknownMethod.
            Assert.Equal((TMessageType.Exception, 9, TApplicationException.ExceptionType.UnknownMethod), (reply.Type, reply.SeqID, unknown.Type));

            // After the hand-written exchange the connection still carries normal calls.
            Assert.Equal(7, client.SetTaskStat(5, 2));
            transport.Close();
            // Stop makes Serve return, so the thread must finish within 5 seconds.
            server.Stop();
            Assert.True(serving.Join(5000));
        }

        [Fact]
        public void TaskCallBackReportsReachAFramedListenerOrAreDropped()
        {
            // The callback port is a short, so the listener takes a free port below 32768.
            TcpListener listener = null;
            // Probes ports upward from 19077; Start followed by Stop only tests that the port is
            // free and does not hold it.
            short port = 19077;
            while (listener == null)
            {
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); listener.Stop(); }
                catch (SocketException) { listener = null; port++; }
            }
            // Made while nothing listens: the failed connect leaves no wait, so the first report reconnects.
            var callBack = new TaskCallBack("127.0.0.1", port);
            // Listening starts only after the callback object exists, so its first report has to
            // open a new connection.
            listener.Start();
            TMessage call = default;
            var args = new RpcTaskCallBackVM.SetTaskItemResult_args();
            var serving = new Thread(() =>
            {
                // One-shot peer: it accepts a single connection, reads one framed binary call and
                // its arguments, and replies with an empty result under the same sequence id.
                var prot = new TBinaryProtocol(new TFramedTransport(new TSocket(listener.AcceptTcpClient())));
                call = prot.ReadMessageBegin();
                args.Read(prot);
                prot.ReadMessageEnd();
                prot.WriteMessageBegin(new TMessage("SetTaskItemResult", TMessageType.Reply, call.SeqID));
                new RpcTaskCallBackVM.SetTaskItemResult_result().Write(prot);
                prot.WriteMessageEnd();
                prot.Transport.Flush();
            });
            serving.Start();

            callBack.SetTaskItemResult(3, "vm1", emTaskResult.TaskResult_Failed, 4029, "no backup");
            Assert.True(serving.Join(5000));
            callBack.End();
            listener.Stop();

            // The name carries the service name and a colon before the method name, as a
            // multiplexed Thrift call does.
            Assert.Equal("RpcTaskCallBackVM:SetTaskItemResult", call.Name);
            Assert.Equal((3, "vm1", emTaskResult.TaskResult_Failed, 4029, "no backup"), (args.ITaskID, args.StrUuid, args.IResult, args.IError, args.StrErrorMsg));

            // The listener is stopped, so these reports have no peer; the test passes as long as
            // the calls and End return without throwing.
            var nobody = new TaskCallBack("127.0.0.1", port);
            nobody.SetTaskItemResult(3, "vm1", emTaskResult.TaskResult_Success, 0, "success");
            nobody.SetTaskStat(3, emTaskStat.TaskStat_Completed);
            nobody.End();
        }
    }
}
