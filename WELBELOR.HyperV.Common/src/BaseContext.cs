/*
 * Holds per-task state for a context: VM identity, progress, total size, listener address, logs
 * and connection settings. The credential, connection, log and current-task members are skipped by
 * Json.NET, so a serialized context carries only the plain values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Management.Automation.Runspaces;
using WELBELOR.HyperV.Common;
namespace WELBELOR.HyperV.Common
{
    public class BaseContext
    {
        public BaseContext()
        {
            Logs = new List<string>();
        }

        [JsonIgnore]
        public WmiCredential ScopeWMI { get; private set; }
        [JsonIgnore]
        public WmiCredential ScopeWin32 { get; private set; }
        [JsonIgnore]
        public WSManConnectionInfo Connect { get; set; }

        /// <summary>
        /// The two credential properties have private setters, so outside the class this is the
        /// only way to change them.
        /// </summary>
        public void SetScope(WmiCredential wmi, WmiCredential win32)
        {
            ScopeWin32 = win32;
            ScopeWMI = wmi;
        }

        public int iTaskID { get; set; }

        public string VMId { get; set; }

        public string VmName { get; set; }

        public decimal VmPercent { get; set; }

        [JsonIgnore]
        public List<string> Logs { get; set; }

        public long TotalSize { get; set; }

        public string ListenerIP { get; set; }



        [JsonIgnore]
        public TaskBase CurrentTask { get; set; }
    }
}
