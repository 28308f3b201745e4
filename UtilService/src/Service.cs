/*
 * Serves Hyper-V remote calls over a Thrift named pipe, passing each one through the generated
 * processor to HyperVHandler. Start blocks while serving, so Stop, called from another thread,
 * ends it through the stored server.
 */
using System.Timers;
using System.Web;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using RPC.VM;
using System.Management;
using Thrift.Server;
using Thrift.Transports.Server;
using Thrift.Transports;

namespace UtilService
{
    public class Service
    {
        public TThreadPoolServer _pServer;

        public void Start()
        {
            var processHandler = new HyperVHandler();
            var processor = new RpcHyperVOperator.Processor(processHandler);
            var serverTransport = new TNamedPipeServerTransport("piper");
            var server = new TThreadPoolServer(processor, serverTransport);
            // Stored before Serve because Serve does not return while running, and Stop needs this
            // reference.
            _pServer = server;

            server.Serve();

        }

        public void Stop()
        {
            // Stop before Start finds no server and does nothing.
            if (_pServer != null)
            {
                _pServer.Stop();
            }
        }
        protected void OnStart(string[] args)
        {
        }
        protected void OnStop()
        {
        }
    }
}
