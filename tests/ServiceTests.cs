/*
 * Starts the real Service on a thread against a StubHost that holds one machine, asks for the
 * vCenter tree over the "piper" pipe, and checks that the machine appears before stopping the
 * service.
 */
using System.Linq;
using System.Threading;
using RPC.MSG;
using RPC.VM;
using Thrift.Protocol;
using Thrift.Transports.Client;
using UtilService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because StubHost sets
    /// process-wide environment variables and the pipe name is fixed.
    /// </summary>
    [Collection("Hyper-V host")]
    public class ServiceTests
    {
        [Fact]
        public void ServiceAnswersGetVCenterOnPiperUntilStopped()
        {
            using var host = new StubHost();
            // A 10-byte disk file is enough here; only the machine's name is asserted.
            host.AddVM("web", new byte[10]);
            var service = new Service();
            var serving = new Thread(service.Start);
            serving.Start();
            var transport = new TNamedPipeClientTransport("piper");
            transport.Open();
            var client = new RpcHyperVOperator.Client(new TBinaryProtocol(transport));

            VMCenter center = client.GetVCenter(new MsgAddVCenter { StrIP = "127.0.0.1", StrUserName = "admin", StrPassword = "pw" });

            Assert.Equal("web", center.VecHosts[0].VecMachines.Single().StrName);
            transport.Close();
            // Stop has to make Start return so the serving thread can be joined.
            service.Stop();
            Assert.True(serving.Join(5000));
        }
    }
}
