/*
 * Forwards task and task-item progress reports (state, total and completed sizes, results,
 * actions, backup details and backup mode) to a remote Thrift service multiplexed under the name
 * "RpcTaskCallBackVM", over a framed socket to a fixed address and port. Begin builds a new
 * transport, protocol and client and opens the connection. Each Set method then runs the same loop
 * under one shared lock: it sends if the transport is open, and otherwise reconnects through Begin
 * at most once every m_nWaitTryTime milliseconds. A report that cannot be sent is written to the
 * console through Debug and dropped, and the Set methods catch every exception raised by the call
 * itself. End closes the current transport, and the finalizer calls it.
 */
using System;
using System.Reflection;
using Thrift.Protocol;
using Thrift.Transport;
using RPC.CMN;
using RPC.VM;

namespace RPC.TASK
{
    /// <summary>
    /// Implements ITaskCallBack so task code can report progress without handling connection loss
    /// itself; the object can be used even when the first connection fails, since the constructor
    /// ignores the result of Begin.
    /// </summary>
    public class TaskCallBack : ITaskCallBack
    {
        /// <summary>
        /// Generated Thrift client bound to the current transport; Begin creates a new one over
        /// each new transport, so a reference held elsewhere can point at a closed connection after
        /// a reconnect.
        /// </summary>
        public RpcTaskCallBackVM.Client     m_pTaskCallBack;
        /// <summary>
        /// Framed transport over a TSocket; every Set method checks its IsOpen before sending, and
        /// Begin and End close it.
        /// </summary>
        public TTransport                   m_pTransport;
        
        /// <summary>
        /// Target of every connection attempt; the constructor sets it once and Begin reuses it.
        /// </summary>
        private string                      m_strAddr;
        private short                       m_nPort;
        /// <summary>
        /// Environment.TickCount64, in milliseconds, of the last reconnect attempt or failed call. 0
        /// means no wait is pending.
        /// </summary>
        private long                        m_nLastTryTime=0;
        /// <summary>
        /// Minimum gap in milliseconds between timed reconnect attempts while the transport is
        /// closed. Example: with the last stamp at 100000, a call at 105000 sees 5000 &lt; 8000 and
        /// its report is dropped, while a call at 108000 sees 8000 and reconnects.
        /// </summary>
        private long                        m_nWaitTryTime=8000;
        /// <summary>
        /// Serializes all Set methods, so one report, including any reconnect it triggers, finishes
        /// before the next one starts; Begin and End take no lock of their own.
        /// </summary>
        private object                      m_lock = new object();

        /// <summary>
        /// Connects at once but ignores the result; if that fails, m_nLastTryTime stays 0, so the
        /// first Set call measures the wait from 0 rather than from this attempt.
        /// </summary>
        public TaskCallBack(string strAddr, short nPort)
        {
            m_strAddr = strAddr;
            m_nPort = nPort;
            Begin();
        }
        /// <summary>
        /// Finalizer that closes the transport through End when the object is collected; unless End
        /// is called earlier, the connection stays open until then.
        /// </summary>
        ~TaskCallBack()
        {
            End();
        }

        /// <summary>
        /// Opens a fresh connection and returns whether the transport is open; any exception is
        /// written through Debug and gives false. The fields are replaced before Open, so after a
        /// failed Open m_pTransport is a new unopened transport and the Set loops see IsOpen false
        /// instead of the old connection.
        /// </summary>
        public bool Begin()
        {
            try
            {
                // The transport of an earlier connection is closed before it is replaced.
                if (m_pTransport != null) m_pTransport.Close();
                // Framing wraps the socket, and the multiplexed protocol tags each call with the
                // service name so the server can route it among several services on one port.
                m_pTransport = new TFramedTransport(
                               new TSocket(m_strAddr, m_nPort));
                TMultiplexedProtocol protocolTaskCallBack =
                     new TMultiplexedProtocol(new TBinaryProtocol(m_pTransport), "RpcTaskCallBackVM");
                m_pTaskCallBack = new RpcTaskCallBackVM.Client(protocolTaskCallBack);
                // Open is the step that fails on an unreachable server; because it runs after the
                // assignments, the fields are already replaced when it throws.
                m_pTransport.Open();
                // Only a successful open clears the retry stamp, so after a later loss of
                // connection the next Set call can reconnect without waiting.
                m_nLastTryTime = 0;
                return m_pTransport.IsOpen;
            }
            catch (TTransportException e)
            {
                // Both handlers log the same way; Begin never retries by itself, and its callers
                // decide whether to try again.
                Debug(MethodBase.GetCurrentMethod().Name, e);
            }
            catch (Exception e)
            {
                Debug(MethodBase.GetCurrentMethod().Name, e);
            }
            return false;
        }

        /// <summary>
        /// Sends the task state and reconnects as needed. Each pass either sends and returns, or
        /// sets bReconnection to choose whether to call Begin and try again; a pass that leaves it
        /// false ends the loop and drops the report. A failed Begin stamps nothing, but the stamp
        /// set just before it holds the next pass back: that pass finds the transport closed and
        /// less than m_nWaitTryTime gone, so the loop ends after one failed attempt.
        /// </summary>
        public void SetTaskStat(int iTaskID, emTaskStat iStat)
        {
            lock(m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                    // Open transport: the call is made and the method returns; if the call fails,
                    // control goes to the catch blocks below.
                    if (m_pTransport.IsOpen)
                    { m_pTaskCallBack.SetTaskStat(iTaskID, iStat); return; }
                    else
                    { 
                            // Closed transport: reconnect only once m_nWaitTryTime has passed
                            // since the last stamp, and stamp now so that the pass after a failed
                            // Begin stops.
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) 
                            { m_nLastTryTime = Environment.TickCount64; bReconnection = true; } 
                    }
                    }
                    catch (TTransportException e)
                    {
                        // Other transport error types stamp the time and end the loop without
                        // reconnecting; the report is lost, and if the transport is closed
                        // afterwards, the next reconnect waits the full m_nWaitTryTime.
                        TTransportException.ExceptionType expType = e.Type;
                        // NotOpen means the connection was found closed during the call; the loop
                        // reconnects right away without checking or stamping the wait, so if Begin
                        // then fails, the next pass can still make one timed attempt.
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name,e);
                    }
                    catch (Exception e)
                    {
                        // A non-transport failure is not treated as a lost connection: the time is
                        // stamped and the report is dropped.
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    // Only a pass that asked for a reconnect goes round again; there is no attempt
                    // counter, and the loop ends when a send succeeds or a pass asks for no
                    // reconnect.
                    if (bReconnection == false)
                    { break; }
                    // Begin runs here under m_lock but outside the try, and relies on catching its
                    // own exceptions.
                    Begin();
                }
            }
        }
        
        /// <summary>
        /// Same send-or-reconnect loop as SetTaskStat, for the item of the task named by strUuid;
        /// the reconnect and drop rules are identical.
        /// </summary>
        public void SetTaskItemStat(int iTaskID,string strUuid,emTaskStat iStat)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                       if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskItemStat(iTaskID,strUuid, iStat); return; }
                       else
                       {
                           // Environment.TickCount64 is a 64-bit count, so this difference does
                           // not wrap the way a 32-bit tick count would.
                           if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) 
                           { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                       }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name,e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if(bReconnection==false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Reports the total size of a task through the same loop; a value dropped while the wait
        /// runs is not queued, so only a later call sends a size.
        /// </summary>
        public void SetTaskTotalSize(int iTaskID, long llTotalSize)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                    if (m_pTransport.IsOpen)
                    { m_pTaskCallBack.SetTaskTotalSize(iTaskID, llTotalSize); return; }
                    else
                    {
                        // With the stamp at 0 after a successful Begin, the difference is the
                        // whole tick count, so the first call that finds the transport closed
                        // reconnects without waiting.
                        if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) 
                        { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                    }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Item-level counterpart of SetTaskTotalSize, with the same retry and drop behaviour.
        /// </summary>
        public void SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                        if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskItemTotalSize(iTaskID,strUuid, llTotalSize); return; }
                        else
                        {
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime)
                            { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                        }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name,e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Reports progress as a completed size; since nothing is queued, the server sees no value
        /// until a later call succeeds after a dropped one.
        /// </summary>
        public void SetTaskCompletedSize(int iTaskID, long llCompletedSize)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                    if (m_pTransport.IsOpen)
                    { m_pTaskCallBack.SetTaskCompletedSize(iTaskID, llCompletedSize); return; }
                    else
                    {
                        if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) 
                        { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                    }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Item-level counterpart of SetTaskCompletedSize, using the same loop.
        /// </summary>
        public void SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                    if (m_pTransport.IsOpen)
                    { m_pTaskCallBack.SetTaskItemCompletedSize(iTaskID, strUuid,llCompletedSize); return; }
                    else
                    {
                       if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) 
                       { m_nLastTryTime = Environment.TickCount64; bReconnection = true; } 
                    }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name,e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }
        
        /// <summary>
        /// Sends the final result of a task with its error code and message; like every other
        /// report it is dropped if the connection cannot be restored, and the caller is not told.
        /// </summary>
        public void SetTaskResult(int iTaskID, emTaskResult iResult,int iError, string stringErrorMsg)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                    if (m_pTransport.IsOpen)
                    {  
                        m_pTaskCallBack.SetTaskResult(iTaskID, iResult, iError, stringErrorMsg); 
                        return; 
                    }
                    else
                    {
                       if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) { m_nLastTryTime = Environment.TickCount64; bReconnection = true; } 
                    }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Item-level counterpart of SetTaskResult; the same loop and drop rules apply.
        /// </summary>
        public void SetTaskItemResult(int iTaskID, string strUuid, emTaskResult iResult, int iError, string stringErrorMsg)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                        if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskItemResult(iTaskID,strUuid, iResult, iError, stringErrorMsg); return; }
                        else
                        {
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) 
                            { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                        }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name,e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }
        /// <summary>
        /// Sends an action id for the task through the same loop; the id is passed on unchecked.
        /// </summary>
        public void SetTaskAction(int iTaskID, int iActionId)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                        if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskAction(iTaskID, iActionId); return; }
                        else
                        {
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                        }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }
        /// <summary>
        /// Item-level counterpart of SetTaskAction for the item named by strUuid.
        /// </summary>
        public void SetTaskItemAction(int iTaskID, string strUuid, int iActionId)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                        if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskItemAction(iTaskID, strUuid, iActionId); return; }
                        else
                        {
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                        }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Sends a whole VMBackupMachineDetail for the task; the object is handed to the client as
        /// given and is not checked here.
        /// </summary>
        public void SetTaskItemBackupDetail(int iTaskID, VMBackupMachineDetail vmBackupDetail)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                        if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskItemBackupDetail(iTaskID, vmBackupDetail); return; }
                        else
                        {
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                        }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Forwards to the client's SetTaskItemBackupMode although the method has a different name;
        /// otherwise it uses the same loop.
        /// </summary>
        public void SetTaskItemRealBackupMode(int iTaskID, string strUuid, int iNewBackupMode)
        {
            lock (m_lock)
            {
                while (true)
                {
                    bool bReconnection = false;
                    try
                    {
                        if (m_pTransport.IsOpen)
                        { m_pTaskCallBack.SetTaskItemBackupMode(iTaskID, strUuid, iNewBackupMode); return; }
                        else
                        {
                            if (Environment.TickCount64 - m_nLastTryTime >= m_nWaitTryTime) { m_nLastTryTime = Environment.TickCount64; bReconnection = true; }
                        }
                    }
                    catch (TTransportException e)
                    {
                        TTransportException.ExceptionType expType = e.Type;
                        if (expType == TTransportException.ExceptionType.NotOpen)
                        { bReconnection = true; }
                        else
                        { m_nLastTryTime = Environment.TickCount64; }
                        Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    catch (Exception e)
                    {
                        m_nLastTryTime = Environment.TickCount64;
                       Debug(MethodBase.GetCurrentMethod().Name, e);
                    }
                    if (bReconnection == false)
                    { break; }
                    Begin();
                }
            }
        }

        /// <summary>
        /// Writes the method name and the full exception text, including its stack trace, to
        /// standard output; failures in this class are reported only through here.
        /// </summary>
        public void Debug(String strFunction,Exception exp)
		{
			Console.Write(strFunction+" Error :"+exp.ToString()+"\n");
		}
        /// <summary>
        /// Closes the current transport without taking m_lock and without clearing the fields; a
        /// later Set call that finds the transport closed reconnects under the usual wait rule.
        /// </summary>
        public void End()
        {
            Console.Write("Cleanup Connect");
            Console.Write("\n");
            m_pTransport.Close();
        }
    }
}
