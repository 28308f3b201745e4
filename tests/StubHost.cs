/*
 * Prepares a fake Hyper-V environment for tests: a temporary folder of JSON machine records and
 * disk files, environment variables that point PowerShell at the stub module and at that folder,
 * and an HTTP listener that records every callback. A background thread serves the listener until
 * Dispose stops it. Tests read the recorded calls through CallsOf or react to them through OnCall.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>
    /// A temporary folder for the Hyper-V host stand-in (stubs/Hyper-V) and an HTTP listener on
    /// 127.0.0.1 that records the agent's task callbacks.
    /// </summary>
    public sealed class StubHost : IDisposable
    {
        public readonly string Root = Directory.CreateTempSubdirectory("hyperv").FullName;
        /// <summary>
        /// Written by the serving thread while tests read it, so every access locks the list
        /// itself.
        /// </summary>
        public readonly List<Tuple<string, JObject>> Calls = new List<Tuple<string, JObject>>();
        public Action<string, JObject> OnCall;
        /// <summary>
        /// Incremented before each try, so the first port tried is 18078.
        /// </summary>
        public short Port = 18077;
        readonly HttpListener listener = new HttpListener();

        public StubHost()
        {
            // Walks up from the test output folder until a parent contains stubs/Hyper-V.
            string repo = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(repo, "stubs", "Hyper-V")))
                repo = Path.GetDirectoryName(repo);
            Environment.SetEnvironmentVariable("HYPERV_STUB_ROOT", Root);
            // PSModulePath is set to the stubs folder so that PowerShell started by this process
            // finds the Hyper-V stub module there.
            Environment.SetEnvironmentVariable("PSModulePath", Path.Combine(repo, "stubs"));
            // Tries successive ports until one prefix starts; a busy port throws
            // HttpListenerException and the loop moves on.
            while (!listener.IsListening)
            {
                try { listener.Prefixes.Clear(); listener.Prefixes.Add($"http://127.0.0.1:{++Port}/test/"); listener.Start(); }
                catch (HttpListenerException) { }
            }
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose stops the listener, which ends this thread.
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                // The method name is the last URL segment, so /test/SetTaskStat yields
                // "SetTaskStat".
                string method = context.Request.Url.Segments[^1];
                var body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                lock (Calls)
                    Calls.Add(Tuple.Create(method, body));
                // The callback runs after the call is recorded and outside the lock.
                OnCall?.Invoke(method, body);
                // Every request gets the same success answer with Code 0.
                byte[] answer = Encoding.UTF8.GetBytes("{\"Code\":0,\"ErrorMessage\":\"\"}");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        public List<JObject> CallsOf(string method)
        {
            lock (Calls)
                return Calls.FindAll(c => c.Item1 == method).ConvertAll(c => c.Item2);
        }

        /// <summary>
        /// Adds a machine record with one disk file of the given bytes; returns its id.
        /// </summary>
        public string AddVM(string name, byte[] disk, int cpu = 2, long memoryBytes = 2L << 30)
        {
            string id = Guid.NewGuid().ToString();
            string dir = Directory.CreateDirectory(Path.Combine(Root, "vms", name)).FullName;
            string diskPath = Path.Combine(dir, name + "-0.vhdx");
            // Disk files live under Root/vms/name, with the single disk named name-0.vhdx.
            File.WriteAllBytes(diskPath, disk);
            var record = new
            {
                Id = id, Name = name, ProcessorCount = cpu, MemoryStartup = memoryBytes, State = "Running", Generation = 2, Path = dir,
                HardDrives = new[] { new { ControllerType = "SCSI", ControllerNumber = 0, ControllerLocation = 1, Path = diskPath } }
            };
            Directory.CreateDirectory(Path.Combine(Root, "Virtual Machines"));
            // Each machine record is stored as Root/Virtual Machines/id.json.
            File.WriteAllText(Path.Combine(Root, "Virtual Machines", id + ".json"), JsonConvert.SerializeObject(record));
            return id;
        }

        public void Dispose()
        {
            // Stopping the listener first ends Serve, and then the whole temporary folder is
            // removed.
            listener.Stop();
            Directory.Delete(Root, true);
        }
    }
}
