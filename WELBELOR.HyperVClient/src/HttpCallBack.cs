/*
 * Forwards each task callback to the management server over HTTP, one POST per call. Each call's
 * arguments are sent as a JSON object whose keys are the anonymous object's property names. Post
 * parses the reply as a DataResult and logs a failed POST, an unparsable reply or a non-zero Code.
 * No call returns anything to its caller.
 */
using Newtonsoft.Json;
using RPC.CMN;
using RPC.TASK;
using RPC.VM;
using System;
using WELBELOR.HyperV.Common;

namespace WELBELOR.HyperVClient
{
    /// <summary>
    /// Reports task progress over HTTP: each call is POSTed as JSON to
    /// http://addr:port/test/&lt;call name&gt; and answered by a DataResult. Failures are logged and
    /// the report is dropped, as TaskCallBack drops them.
    /// </summary>
    public class HttpCallBack : ITaskCallBack
    {
        private string m_strUrl;

        public HttpCallBack(string strAddr, short nPort)
        {
            // The URL is built once. Post appends the call name to it directly, so rawUrl must end
            // where that name belongs.
            m_strUrl = string.Format(HttpProvider.rawUrl, strAddr + ":" + nPort);
        }

        public void SetTaskStat(int iTaskID, emTaskStat iStat) { Post("SetTaskStat", new { iTaskID, iStat }); }

        public void SetTaskItemStat(int iTaskID, string strUuid, emTaskStat iStat) { Post("SetTaskItemStat", new { iTaskID, strUuid, iStat }); }

        public void SetTaskTotalSize(int iTaskID, long llTotalSize) { Post("SetTaskTotalSize", new { iTaskID, llTotalSize }); }

        public void SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize) { Post("SetTaskItemTotalSize", new { iTaskID, strUuid, llTotalSize }); }

        public void SetTaskCompletedSize(int iTaskID, long llCompletedSize) { Post("SetTaskCompletedSize", new { iTaskID, llCompletedSize }); }

        public void SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize) { Post("SetTaskItemCompletedSize", new { iTaskID, strUuid, llCompletedSize }); }

        public void SetTaskResult(int iTaskID, emTaskResult iResult, int iError, string stringErrorMsg) { Post("SetTaskResult", new { iTaskID, iResult, iError, stringErrorMsg }); }

        public void SetTaskItemResult(int iTaskID, string strUuid, emTaskResult iResult, int iError, string stringErrorMsg) { Post("SetTaskItemResult", new { iTaskID, strUuid, iResult, iError, stringErrorMsg }); }

        public void SetTaskItemBackupDetail(int iTaskID, VMBackupMachineDetail vmBackupDetail) { Post("SetTaskItemBackupDetail", new { iTaskID, vmBackupDetail }); }

        /// <summary>
        /// Sent under the server's name SetTaskItemBackupMode, not this method's name.
        /// </summary>
        public void SetTaskItemRealBackupMode(int iTaskID, string strUuid, int iNewBackupMode) { Post("SetTaskItemBackupMode", new { iTaskID, strUuid, iNewBackupMode }); }

        /// <summary>
        /// HTTP holds no connection, so there is nothing to close.
        /// </summary>
        public void End()
        {
        }

        private void Post(string method, object args)
        {
            // Item1 tells whether the POST succeeded and Item2 holds the reply body. On failure,
            // Item2 is logged in place of an error message.
            var ret = HttpProvider.InvokePost(m_strUrl + method, JsonConvert.SerializeObject(args));
            try
            {
                var result = ret.Item1 ? JsonConvert.DeserializeObject<DataResult>(ret.Item2) : null;
                if (result == null || result.Code != 0)
                    LogManager.Instance.WriteError("HttpCallBack", $"{method} failed: {(result == null ? ret.Item2 : result.ErrorMessage)}");
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("HttpCallBack", $"{method} failed: {ex.Message}");
            }
        }
    }
}
