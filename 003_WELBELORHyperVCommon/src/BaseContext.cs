using Newtonsoft.Json;
using System.Collections.Generic;
using System.Management;
using System.Management.Automation.Runspaces;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// Shared job state; WMI scopes and the remote PowerShell connection are JsonIgnore, so they
    /// are never serialized.
    /// </summary>
    public class BaseContext
    {
        public BaseContext()
        {
            Logs = new List<string>();
        }

        [JsonIgnore]
        public ManagementScope ScopeWMI { get; private set; }

        [JsonIgnore]
        public ManagementScope ScopeWin32 { get; private set; }

        /// <summary>
        /// 远程powershell连接 
        /// </summary>
        [JsonIgnore]
        public WSManConnectionInfo Connect { get; set; }

        /// <summary>
        /// Both scopes are set together, and only here, since their setters are private.
        /// </summary>
        public void SetScope(ManagementScope wmi, ManagementScope win32)
        {
            ScopeWin32 = win32;
            ScopeWMI = wmi;
        }

        public int iTaskID { get; set; }

        public string VMId { get; set; }

        public string VmName { get; set; }

        public decimal VmPercent { get; set; }

        /// <summary>
        /// 记录日志信息
        /// </summary>
        public List<string> Logs { get; set; }

        public long TotalSize { get; set; }

        public TaskBase CurrentTask { get; set; }
    }
}
