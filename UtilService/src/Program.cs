/*
 * Runs the service in the foreground; Ctrl+C and SIGTERM both cancel the default process exit and
 * call Stop, so Start returns and the SIGTERM registration is disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace UtilService
{
    class Program
    {
        static void Main(string[] args)
        {
            var service = new Service();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; service.Stop(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; service.Stop(); }))
            {
                // Start serves the pipe until Stop is called.
                service.Start();
            }
        }
    }
}
