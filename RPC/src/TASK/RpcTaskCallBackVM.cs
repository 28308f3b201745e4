/*
 * Carries task progress reports over Thrift in both directions. Client turns each ISync method
 * into a Call message and blocks for the reply, while Processor reads one message, finds its
 * handler by name in processMap_, and answers with a Reply or an Exception under the caller's
 * sequence id. Each method has an _args struct that holds its parameters under fixed field ids,
 * and an empty _result struct, since every call returns void. The method name string is the shared
 * key: send_ methods write it, processMap_ looks it up, and the handlers echo it back. A handler
 * failure reaches the caller as a TApplicationException that recv_ throws.
 */
using System;
using System.Collections.Generic;

namespace RPC.TASK
{
  public partial class RpcTaskCallBackVM {

    /// <summary>
    /// Blocking caller side of the task callbacks. Each call sends one request and waits for its
    /// empty reply, so calls on one Client must run one at a time.
    /// </summary>
    public class Client : IDisposable, RpcTaskCallBackVM.Iface, RpcTaskCallBackVM.ISync {
      /// <summary>
      /// Uses one protocol for both directions, so iprot_ and oprot_ then hold the same object.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
      {
      }

      /// <summary>
      /// Input and output may be different protocols over different transports; neither is checked
      /// here, and send_/recv_ dereference them directly, so both must be non-null.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }

      /// <summary>
      /// The Client takes ownership of both protocols: Dispose disposes them.
      /// </summary>
      protected Thrift.Protocol.TProtocol iprot_;
      protected Thrift.Protocol.TProtocol oprot_;
      /// <summary>
      /// Sent as the sequence id of every Call; nothing in this class changes it, so each message
      /// carries its initial value 0 and replies are paired with calls only by order.
      /// </summary>
      protected int seqid_;

      /// <summary>
      /// Exposes the protocols so a caller can reach their transports, for instance to open or
      /// close them.
      /// </summary>
      public Thrift.Protocol.TProtocol InputProtocol
      {
        get { return iprot_; }
      }
      public Thrift.Protocol.TProtocol OutputProtocol
      {
        get { return oprot_; }
      }


      #region " IDisposable Support "
      /// <summary>
      /// Makes disposal one-time: after the first Dispose, later calls skip the protocol cleanup.
      /// </summary>
      private bool _IsDisposed;

      // IDisposable
      public void Dispose()
      {
        Dispose(true);
      }
      

      /// <summary>
      /// disposing is true when called from Dispose(); Client declares no finalizer, so the
      /// protocols are released only when a caller invokes Dispose.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
        if (!_IsDisposed)
        {
          if (disposing)
          {
            if (iprot_ != null)
            {
              ((IDisposable)iprot_).Dispose();
            }
            if (oprot_ != null)
            {
              ((IDisposable)oprot_).Dispose();
            }
          }
        }
        // Set outside the disposing test, so even Dispose(false) marks the object disposed and
        // prevents a later Dispose(true) from releasing the protocols.
        _IsDisposed = true;
      }
      #endregion



      /// <summary>
      /// Blocks until the server answers: send_ writes and flushes the call, then recv_ reads the
      /// reply; if the server answered with an error, such as Processor's UnknownMethod or
      /// InternalError, recv_ throws it here.
      /// </summary>
      public void SetTaskStat(int iTaskID, RPC.CMN.emTaskStat iStat)
      {
        send_SetTaskStat(iTaskID, iStat);
        recv_SetTaskStat();
      }

      /// <summary>
      /// The name "SetTaskStat" must match a key in the server's processMap_; a changed string
      /// comes back as an UnknownMethod exception.
      /// </summary>
      public void send_SetTaskStat(int iTaskID, RPC.CMN.emTaskStat iStat)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskStat", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskStat_args args = new SetTaskStat_args();
        args.ITaskID = iTaskID;
        args.IStat = iStat;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flush pushes the buffered request to the transport; without it recv_ could wait for a
        // reply to a request that was never sent.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Only the message type is examined; the reply's name and sequence id are read but not
      /// compared, which is why calls on one Client must not overlap.
      /// </summary>
      public void recv_SetTaskStat()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          // The message end is consumed before throwing, so the input is positioned at the next
          // message when the exception surfaces.
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskStat_result result = new SetTaskStat_result();
        // The result struct has no fields; reading it only consumes the empty reply body up to its
        // stop marker.
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Same send-then-wait pattern as SetTaskStat, with strUuid naming the item inside task
      /// iTaskID.
      /// </summary>
      public void SetTaskItemStat(int iTaskID, string strUuid, RPC.CMN.emTaskStat iStat)
      {
        send_SetTaskItemStat(iTaskID, strUuid, iStat);
        recv_SetTaskItemStat();
      }

      /// <summary>
      /// A null strUuid is omitted by the args Write, so the server receives StrUuid as null with
      /// its flag down.
      /// </summary>
      public void send_SetTaskItemStat(int iTaskID, string strUuid, RPC.CMN.emTaskStat iStat)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemStat", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemStat_args args = new SetTaskItemStat_args();
        args.ITaskID = iTaskID;
        args.StrUuid = strUuid;
        args.IStat = iStat;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Differs from recv_SetTaskStat only in the result type; an Exception reply is read and
      /// thrown after the message end.
      /// </summary>
      public void recv_SetTaskItemStat()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemStat_result result = new SetTaskItemStat_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// llTotalSize is a 64-bit value, so a total such as 10737418240, above the 32-bit limit
      /// 2147483647, travels unchanged as I64.
      /// </summary>
      public void SetTaskTotalSize(int iTaskID, long llTotalSize)
      {
        send_SetTaskTotalSize(iTaskID, llTotalSize);
        recv_SetTaskTotalSize();
      }

      /// <summary>
      /// Two fields go out: the task id as field 1 (I32) and the total as field 2 (I64).
      /// </summary>
      public void send_SetTaskTotalSize(int iTaskID, long llTotalSize)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskTotalSize", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskTotalSize_args args = new SetTaskTotalSize_args();
        args.ITaskID = iTaskID;
        args.LlTotalSize = llTotalSize;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns nothing; a normal return means the server's handler completed without throwing.
      /// </summary>
      public void recv_SetTaskTotalSize()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskTotalSize_result result = new SetTaskTotalSize_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Per-item variant of SetTaskTotalSize: the same 64-bit total, scoped to the item strUuid
      /// within iTaskID.
      /// </summary>
      public void SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize)
      {
        send_SetTaskItemTotalSize(iTaskID, strUuid, llTotalSize);
        recv_SetTaskItemTotalSize();
      }

      /// <summary>
      /// Fields are written in id order 1, 2, 3: task id, item uuid (omitted when null), total
      /// size.
      /// </summary>
      public void send_SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemTotalSize", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemTotalSize_args args = new SetTaskItemTotalSize_args();
        args.ITaskID = iTaskID;
        args.StrUuid = strUuid;
        args.LlTotalSize = llTotalSize;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// An Exception reply becomes a thrown TApplicationException; any other type is read as the
      /// empty result.
      /// </summary>
      public void recv_SetTaskItemTotalSize()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemTotalSize_result result = new SetTaskItemTotalSize_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Sends a completed count as given; this class computes no ratio, so a value of 5368709120
      /// against a total of 10737418240 reaches the server as these two raw numbers.
      /// </summary>
      public void SetTaskCompletedSize(int iTaskID, long llCompletedSize)
      {
        send_SetTaskCompletedSize(iTaskID, llCompletedSize);
        recv_SetTaskCompletedSize();
      }

      /// <summary>
      /// The count goes as field 2, type I64; a receiver expecting another type for id 2 would skip
      /// it and see 0.
      /// </summary>
      public void send_SetTaskCompletedSize(int iTaskID, long llCompletedSize)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskCompletedSize", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskCompletedSize_args args = new SetTaskCompletedSize_args();
        args.ITaskID = iTaskID;
        args.LlCompletedSize = llCompletedSize;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Must run right after send_SetTaskCompletedSize on the same Client, since the next message
      /// on the input is assumed to be this call's reply.
      /// </summary>
      public void recv_SetTaskCompletedSize()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskCompletedSize_result result = new SetTaskCompletedSize_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Reports completed size for one item; the item's total and completed values are sent by
      /// separate calls and are not related to each other here.
      /// </summary>
      public void SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize)
      {
        send_SetTaskItemCompletedSize(iTaskID, strUuid, llCompletedSize);
        recv_SetTaskItemCompletedSize();
      }

      /// <summary>
      /// Field 3 carries the 64-bit count; field 2 is the uuid and is left out when null.
      /// </summary>
      public void send_SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemCompletedSize", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemCompletedSize_args args = new SetTaskItemCompletedSize_args();
        args.ITaskID = iTaskID;
        args.StrUuid = strUuid;
        args.LlCompletedSize = llCompletedSize;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Consumes one reply message; if the server sent none, this call blocks on the read.
      /// </summary>
      public void recv_SetTaskItemCompletedSize()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemCompletedSize_result result = new SetTaskItemCompletedSize_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// iResult is sent as its int value, e.g. TaskResult_Failed as 2, and iError is a plain int,
      /// so any code, including values outside emErrors, goes through unchanged.
      /// </summary>
      public void SetTaskResult(int iTaskID, RPC.CMN.emTaskResult iResult, int iError, string strErrorMsg)
      {
        send_SetTaskResult(iTaskID, iResult, iError, strErrorMsg);
        recv_SetTaskResult();
      }

      /// <summary>
      /// A null strErrorMsg is omitted, and the receiver's StrErrorMsg then stays null.
      /// </summary>
      public void send_SetTaskResult(int iTaskID, RPC.CMN.emTaskResult iResult, int iError, string strErrorMsg)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskResult", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskResult_args args = new SetTaskResult_args();
        args.ITaskID = iTaskID;
        args.IResult = iResult;
        args.IError = iError;
        args.StrErrorMsg = strErrorMsg;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// A normal return only confirms delivery and a handler that returned; the reply carries no
      /// status of its own.
      /// </summary>
      public void recv_SetTaskResult()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskResult_result result = new SetTaskResult_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Five arguments, numbered 1 to 5 in parameter order by SetTaskItemResult_args.
      /// </summary>
      public void SetTaskItemResult(int iTaskID, string strUuid, RPC.CMN.emTaskResult iResult, int iError, string strErrorMsg)
      {
        send_SetTaskItemResult(iTaskID, strUuid, iResult, iError, strErrorMsg);
        recv_SetTaskItemResult();
      }

      /// <summary>
      /// The result enum is written as I32 field 3 and the error code as I32 field 4; the message
      /// text is field 5.
      /// </summary>
      public void send_SetTaskItemResult(int iTaskID, string strUuid, RPC.CMN.emTaskResult iResult, int iError, string strErrorMsg)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemResult", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemResult_args args = new SetTaskItemResult_args();
        args.ITaskID = iTaskID;
        args.StrUuid = strUuid;
        args.IResult = iResult;
        args.IError = iError;
        args.StrErrorMsg = strErrorMsg;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Same reply handling as every other recv_ here: an Exception message is thrown, anything
      /// else is read as an empty result.
      /// </summary>
      public void recv_SetTaskItemResult()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemResult_result result = new SetTaskItemResult_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// iActionId is a bare int; the server receives exactly the number passed, with no enum check
      /// on either side.
      /// </summary>
      public void SetTaskAction(int iTaskID, int iActionId)
      {
        send_SetTaskAction(iTaskID, iActionId);
        recv_SetTaskAction();
      }

      /// <summary>
      /// Writes the task id as field 1 and the action id as field 2, both I32, under the name
      /// "SetTaskAction".
      /// </summary>
      public void send_SetTaskAction(int iTaskID, int iActionId)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskAction", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskAction_args args = new SetTaskAction_args();
        args.ITaskID = iTaskID;
        args.IActionId = iActionId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Completes the round trip begun by send_SetTaskAction; it reads whatever message comes
      /// next.
      /// </summary>
      public void recv_SetTaskAction()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskAction_result result = new SetTaskAction_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Per-item action report: task id, item uuid and a bare int action id.
      /// </summary>
      public void SetTaskItemAction(int iTaskID, string strUuid, int iActionId)
      {
        send_SetTaskItemAction(iTaskID, strUuid, iActionId);
        recv_SetTaskItemAction();
      }

      /// <summary>
      /// A null strUuid is omitted, leaving fields 1 and 3 on the wire.
      /// </summary>
      public void send_SetTaskItemAction(int iTaskID, string strUuid, int iActionId)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemAction", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemAction_args args = new SetTaskItemAction_args();
        args.ITaskID = iTaskID;
        args.StrUuid = strUuid;
        args.IActionId = iActionId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Throws the server's TApplicationException when the reply type is Exception.
      /// </summary>
      public void recv_SetTaskItemAction()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemAction_result result = new SetTaskItemAction_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Sends the task id and one nested detail struct; there is no separate uuid argument, so the
      /// call carries only these two values.
      /// </summary>
      public void SetTaskItemBackupDetail(int iTaskID, RPC.VM.VMBackupMachineDetail vmBackupDetail)
      {
        send_SetTaskItemBackupDetail(iTaskID, vmBackupDetail);
        recv_SetTaskItemBackupDetail();
      }

      /// <summary>
      /// The detail is serialized by its own Write inside field 2; a null vmBackupDetail is omitted
      /// and only the task id is sent.
      /// </summary>
      public void send_SetTaskItemBackupDetail(int iTaskID, RPC.VM.VMBackupMachineDetail vmBackupDetail)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemBackupDetail", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemBackupDetail_args args = new SetTaskItemBackupDetail_args();
        args.ITaskID = iTaskID;
        args.VmBackupDetail = vmBackupDetail;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The reply body is empty; VMBackupMachineDetail is not sent back.
      /// </summary>
      public void recv_SetTaskItemBackupDetail()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemBackupDetail_result result = new SetTaskItemBackupDetail_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// iNewBackupMode is a bare int; RpcDefine.VmBackupModels defines 1, 2 and 3 as FULLBACKUP,
      /// INCREMENTBACKUP and DIFFBACKUP, but nothing here converts or checks against it.
      /// </summary>
      public void SetTaskItemBackupMode(int iTaskID, string strUuid, int iNewBackupMode)
      {
        send_SetTaskItemBackupMode(iTaskID, strUuid, iNewBackupMode);
        recv_SetTaskItemBackupMode();
      }

      /// <summary>
      /// Writes task id, uuid (when non-null) and mode as fields 1, 2 and 3 under the name
      /// "SetTaskItemBackupMode".
      /// </summary>
      public void send_SetTaskItemBackupMode(int iTaskID, string strUuid, int iNewBackupMode)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemBackupMode", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskItemBackupMode_args args = new SetTaskItemBackupMode_args();
        args.ITaskID = iTaskID;
        args.StrUuid = strUuid;
        args.INewBackupMode = iNewBackupMode;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the reply for SetTaskItemBackupMode; a failure in the server's handler surfaces here
      /// as an InternalError exception.
      /// </summary>
      public void recv_SetTaskItemBackupMode()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskItemBackupMode_result result = new SetTaskItemBackupMode_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

    }
    /// <summary>
    /// Server side of the same calls: each Process call consumes one incoming message, makes one
    /// call on the ISync handler and writes one outgoing message.
    /// </summary>
    public class Processor : Thrift.TProcessor {
      public Processor(RpcTaskCallBackVM.ISync iface)
      {
        iface_ = iface;
        // Registers all twelve handlers by method name; dispatch is by this string alone, so each
        // key must equal the name the caller writes.
        processMap_["SetTaskStat"] = SetTaskStat_Process;
        processMap_["SetTaskItemStat"] = SetTaskItemStat_Process;
        processMap_["SetTaskTotalSize"] = SetTaskTotalSize_Process;
        processMap_["SetTaskItemTotalSize"] = SetTaskItemTotalSize_Process;
        processMap_["SetTaskCompletedSize"] = SetTaskCompletedSize_Process;
        processMap_["SetTaskItemCompletedSize"] = SetTaskItemCompletedSize_Process;
        processMap_["SetTaskResult"] = SetTaskResult_Process;
        processMap_["SetTaskItemResult"] = SetTaskItemResult_Process;
        processMap_["SetTaskAction"] = SetTaskAction_Process;
        processMap_["SetTaskItemAction"] = SetTaskItemAction_Process;
        processMap_["SetTaskItemBackupDetail"] = SetTaskItemBackupDetail_Process;
        processMap_["SetTaskItemBackupMode"] = SetTaskItemBackupMode_Process;
      }

      /// <summary>
      /// Every handler receives the caller's seqid so its reply can echo it.
      /// </summary>
      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      /// <summary>
      /// Stored without a null check; a null handler throws inside each _Process call, which is not
      /// a transport error and so becomes an InternalError reply.
      /// </summary>
      private RpcTaskCallBackVM.ISync iface_;
      /// <summary>
      /// Protected and mutable, so a subclass can add or replace entries after the constructor
      /// runs.
      /// </summary>
      protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Returns true once a message has been answered, including with an UnknownMethod error, and
      /// false on an IOException; exceptions of other types leave this method.
      /// </summary>
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          // TryGetValue leaves fn null for a name not in the map, and the next test relies on
          // that.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The unknown call's argument struct is skipped whole so the input lines up with the
            // next message.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '"+msg.Name+"'");
            // The error reuses the incoming name and SeqID, so the caller's recv_ reads it as the
            // answer to its call and throws it.
            oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          // The handler reads the args, ends the input message and writes and flushes the complete
          // reply itself.
          fn(msg.SeqID, iprot, oprot);
        }
        catch (System.IO.IOException)
        {
          // No reply is written for this message; false tells the caller that this exchange did
          // not complete.
          return false;
        }
        return true;
      }

      /// <summary>
      /// Reads the full request, calls the handler, then answers with one Reply or one Exception
      /// message.
      /// </summary>
      public void SetTaskStat_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskStat_args args = new SetTaskStat_args();
        // Args are read before the try, so a malformed request throws out of this method and no
        // reply is written.
        args.Read(iprot);
        // The request is closed before any reply bytes go out, giving the order Client expects:
        // one whole request, then one whole reply.
        iprot.ReadMessageEnd();
        SetTaskStat_result result = new SetTaskStat_result();
        try {
          // Missing fields arrive as defaults: a request with no fields gives ITaskID 0 and IStat
          // (emTaskStat)0, which is no named member.
          iface_.SetTaskStat(args.ITaskID, args.IStat);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskStat", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          // Transport errors are rethrown rather than answered, since a broken connection cannot
          // carry an error reply.
          throw;
        } catch (Exception ex) {
          // Any other handler exception is logged to standard error and replaced by a generic
          // InternalError, so its type and message do not reach the caller.
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskStat", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        // Shared by both paths: the Reply or Exception message is closed and flushed here.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles per-item status; a request without field 2 hands the handler a null StrUuid, and
      /// the reply and error paths match SetTaskStat_Process.
      /// </summary>
      public void SetTaskItemStat_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemStat_args args = new SetTaskItemStat_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemStat_result result = new SetTaskItemStat_result();
        try {
          iface_.SetTaskItemStat(args.ITaskID, args.StrUuid, args.IStat);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemStat", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemStat", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Passes LlTotalSize to the handler; a request without field 2 delivers 0.
      /// </summary>
      public void SetTaskTotalSize_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskTotalSize_args args = new SetTaskTotalSize_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskTotalSize_result result = new SetTaskTotalSize_result();
        try {
          iface_.SetTaskTotalSize(args.ITaskID, args.LlTotalSize);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskTotalSize", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskTotalSize", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Per-item total size; absent uuid arrives as null and absent size as 0, and no range check
      /// is applied to either.
      /// </summary>
      public void SetTaskItemTotalSize_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemTotalSize_args args = new SetTaskItemTotalSize_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemTotalSize_result result = new SetTaskItemTotalSize_result();
        try {
          iface_.SetTaskItemTotalSize(args.ITaskID, args.StrUuid, args.LlTotalSize);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemTotalSize", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemTotalSize", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Passes the completed count exactly as read; a negative value would reach the handler as
      /// is.
      /// </summary>
      public void SetTaskCompletedSize_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskCompletedSize_args args = new SetTaskCompletedSize_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskCompletedSize_result result = new SetTaskCompletedSize_result();
        try {
          iface_.SetTaskCompletedSize(args.ITaskID, args.LlCompletedSize);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskCompletedSize", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskCompletedSize", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Per-item completed size with the same error handling: transport errors rethrown, others
      /// turned into InternalError.
      /// </summary>
      public void SetTaskItemCompletedSize_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemCompletedSize_args args = new SetTaskItemCompletedSize_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemCompletedSize_result result = new SetTaskItemCompletedSize_result();
        try {
          iface_.SetTaskItemCompletedSize(args.ITaskID, args.StrUuid, args.LlCompletedSize);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemCompletedSize", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemCompletedSize", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Passes all four result arguments; an absent IError arrives as 0, which equals Code_OK, and
      /// an absent StrErrorMsg as null.
      /// </summary>
      public void SetTaskResult_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskResult_args args = new SetTaskResult_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskResult_result result = new SetTaskResult_result();
        try {
          iface_.SetTaskResult(args.ITaskID, args.IResult, args.IError, args.StrErrorMsg);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskResult", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskResult", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Per-item result; the handler receives IResult after the unchecked cast, so a value such as
      /// 9 arrives as (emTaskResult)9.
      /// </summary>
      public void SetTaskItemResult_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemResult_args args = new SetTaskItemResult_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemResult_result result = new SetTaskItemResult_result();
        try {
          iface_.SetTaskItemResult(args.ITaskID, args.StrUuid, args.IResult, args.IError, args.StrErrorMsg);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemResult", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemResult", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Passes the bare int action id; an absent field 2 arrives as 0.
      /// </summary>
      public void SetTaskAction_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskAction_args args = new SetTaskAction_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskAction_result result = new SetTaskAction_result();
        try {
          iface_.SetTaskAction(args.ITaskID, args.IActionId);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskAction", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskAction", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Per-item action; the reply is written only after the handler returns, so a slow handler
      /// delays the caller's recv_.
      /// </summary>
      public void SetTaskItemAction_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemAction_args args = new SetTaskItemAction_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemAction_result result = new SetTaskItemAction_result();
        try {
          iface_.SetTaskItemAction(args.ITaskID, args.StrUuid, args.IActionId);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemAction", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemAction", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// VmBackupDetail is null when field 2 was absent or not a struct, and is handed to the
      /// handler in that state.
      /// </summary>
      public void SetTaskItemBackupDetail_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemBackupDetail_args args = new SetTaskItemBackupDetail_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemBackupDetail_result result = new SetTaskItemBackupDetail_result();
        try {
          iface_.SetTaskItemBackupDetail(args.ITaskID, args.VmBackupDetail);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemBackupDetail", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemBackupDetail", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Passes INewBackupMode as a bare int; an absent field 3 arrives as 0, the value
      /// VmBackupModels calls UNKNOWVMMETHOD.
      /// </summary>
      public void SetTaskItemBackupMode_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskItemBackupMode_args args = new SetTaskItemBackupMode_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskItemBackupMode_result result = new SetTaskItemBackupMode_result();
        try {
          iface_.SetTaskItemBackupMode(args.ITaskID, args.StrUuid, args.INewBackupMode);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemBackupMode", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskItemBackupMode", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }


    /// <summary>
    /// Parameters of SetTaskStat on the wire: ITaskID as field 1 and IStat as field 2, both I32.
    /// </summary>
    [Serializable]
    public class SetTaskStat_args : Thrift.Protocol.TBase {
      /// <summary>
      /// Private stores behind the properties; __isset records which of them were assigned.
      /// </summary>
      private int _iTaskID;
      private RPC.CMN.emTaskStat _iStat;

      /// <summary>
      /// Both flags start false; only the property setters raise them, and nothing here lowers
      /// them.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool iStat;
      }

      /// <summary>
      /// Public, so a caller can lower a flag to keep a field off the wire without touching its
      /// value.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskStat_args.Isset __isset;
      /// <summary>
      /// Assigned by Client.send_SetTaskStat and by Read; either way the flag goes up.
      /// </summary>
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public RPC.CMN.emTaskStat IStat {
        get {
          return _iStat;
        }
        set {
          __isset.iStat = true;
          this._iStat = value;
        }
      }


      /// <summary>
      /// A field that never arrives keeps its default value and its flag down; no field is
      /// required.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // The cast accepts any int: a received 7 becomes (emTaskStat)7 without error, so
                  // handlers may see values other than Executing (1) and Completed (2).
                  IStat = (RPC.CMN.emTaskStat)iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown ids are skipped as a whole value so the following field header is read
              // correctly.
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 12 and IStat TaskStat_Executing give field 1 = 12 and field 2 = 1, then
      /// the stop marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskStat_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          if (__isset.iStat) {
            field.Name = "iStat";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The enum is sent as its underlying int, so renumbering emTaskStat changes what peers
            // receive.
            oprot.WriteI32((int)IStat);
            oprot.WriteFieldEnd();
          }
          // The stop marker ends the receiver's read loop; it is written even when no field is
          // set.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example output "SetTaskStat_args(ITaskID: 12, IStat: TaskStat_Executing)"; Append prints
      /// the enum by name.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskStat_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (__isset.iStat) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IStat: ");
          __sb.Append(IStat);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskStat; receiving it only confirms that the handler returned.
    /// </summary>
    [Serializable]
    public class SetTaskStat_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Every id falls to the default branch, so any content in the reply body is consumed and
      /// dropped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes only a struct begin, the stop marker and a struct end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskStat_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskStat_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskStat_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemStat: ITaskID field 1 (I32), StrUuid field 2 (string), IStat field
    /// 3 (I32).
    /// </summary>
    [Serializable]
    public class SetTaskItemStat_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private string _strUuid;
      /// <summary>
      /// Stores behind the properties; _strUuid is the only reference and so the only field that
      /// can be null.
      /// </summary>
      private RPC.CMN.emTaskStat _iStat;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool strUuid;
        public bool iStat;
      }

      /// <summary>
      /// Flag per field; a StrUuid set to null raises its flag, yet Write still omits it.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemStat_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// No validation of the uuid text happens on set or read.
      /// </summary>
      public string StrUuid {
        get {
          return _strUuid;
        }
        set {
          __isset.strUuid = true;
          this._strUuid = value;
        }
      }

      public RPC.CMN.emTaskStat IStat {
        get {
          return _iStat;
        }
        set {
          __isset.iStat = true;
          this._iStat = value;
        }
      }


      /// <summary>
      /// Matches fields by id and wire type; an I32 arriving as id 2 is skipped, leaving StrUuid
      /// null.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrUuid = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Unchecked cast as in SetTaskStat_args: any int becomes an emTaskStat value.
                  IStat = (RPC.CMN.emTaskStat)iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 3, StrUuid null and IStat TaskStat_Completed give fields 1 and 3 only,
      /// then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemStat_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // Both conditions are needed: the flag alone would pass a null to WriteString.
          if (StrUuid != null && __isset.strUuid) {
            field.Name = "strUuid";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrUuid);
            oprot.WriteFieldEnd();
          }
          if (__isset.iStat) {
            field.Name = "iStat";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)IStat);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// For the example above the text is "SetTaskItemStat_args(ITaskID: 3, IStat:
      /// TaskStat_Completed)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemStat_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (StrUuid != null && __isset.strUuid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrUuid: ");
          __sb.Append(StrUuid);
        }
        if (__isset.iStat) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IStat: ");
          __sb.Append(IStat);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemStat.
    /// </summary>
    [Serializable]
    public class SetTaskItemStat_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Consumes and drops every field until the stop marker.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// An empty struct: begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemStat_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemStat_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemStat_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskTotalSize: ITaskID as I32 field 1 and LlTotalSize as I64 field 2.
    /// </summary>
    [Serializable]
    public class SetTaskTotalSize_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      /// <summary>
      /// 64-bit so totals beyond 2147483647 fit; a value of 10737418240 is stored and sent
      /// unchanged.
      /// </summary>
      private long _llTotalSize;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool llTotalSize;
      }

      /// <summary>
      /// Flags per field; a total of 0 that was assigned is still sent.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskTotalSize_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// Accepts any long, including negatives; nothing here checks the range.
      /// </summary>
      public long LlTotalSize {
        get {
          return _llTotalSize;
        }
        set {
          __isset.llTotalSize = true;
          this._llTotalSize = value;
        }
      }


      /// <summary>
      /// A field 2 sent as I32 instead of I64 is skipped, leaving LlTotalSize 0 with its flag down.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.I64) {
                  // ReadI64 reads the full 64-bit value, matching the WriteI64 on the sending
                  // side.
                  LlTotalSize = iprot.ReadI64();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 4 and LlTotalSize 10737418240 give an I32 field 1 and an I64 field 2,
      /// then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskTotalSize_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // No null test here: a long cannot be null, so the flag alone decides.
          if (__isset.llTotalSize) {
            field.Name = "llTotalSize";
            field.Type = Thrift.Protocol.TType.I64;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(LlTotalSize);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example output "SetTaskTotalSize_args(ITaskID: 4, LlTotalSize: 10737418240)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskTotalSize_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (__isset.llTotalSize) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("LlTotalSize: ");
          __sb.Append(LlTotalSize);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskTotalSize.
    /// </summary>
    [Serializable]
    public class SetTaskTotalSize_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Skips every field until the stop marker.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes an empty struct: begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskTotalSize_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskTotalSize_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskTotalSize_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemTotalSize: task id field 1 (I32), item uuid field 2 (string), total
    /// field 3 (I64).
    /// </summary>
    [Serializable]
    public class SetTaskItemTotalSize_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private string _strUuid;
      /// <summary>
      /// Per-item total, 64-bit like the task total.
      /// </summary>
      private long _llTotalSize;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool strUuid;
        public bool llTotalSize;
      }

      /// <summary>
      /// Flags mirror the three fields; each starts false.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemTotalSize_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public string StrUuid {
        get {
          return _strUuid;
        }
        set {
          __isset.strUuid = true;
          this._strUuid = value;
        }
      }

      /// <summary>
      /// Setting raises the flag even for 0, so an explicit zero total is sent.
      /// </summary>
      public long LlTotalSize {
        get {
          return _llTotalSize;
        }
        set {
          __isset.llTotalSize = true;
          this._llTotalSize = value;
        }
      }


      /// <summary>
      /// Fields may arrive in any order; a repeated id overwrites the earlier value.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrUuid = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                // Only I64 is accepted for id 3; any other type is skipped.
                if (field.Type == Thrift.Protocol.TType.I64) {
                  LlTotalSize = iprot.ReadI64();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 4, StrUuid set and LlTotalSize 2048 give fields 1, 2 and 3 in that order,
      /// then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemTotalSize_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // A null uuid is omitted, so the receiver sees only fields 1 and 3.
          if (StrUuid != null && __isset.strUuid) {
            field.Name = "strUuid";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrUuid);
            oprot.WriteFieldEnd();
          }
          if (__isset.llTotalSize) {
            field.Name = "llTotalSize";
            field.Type = Thrift.Protocol.TType.I64;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(LlTotalSize);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists only fields Write would send, in id order, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemTotalSize_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (StrUuid != null && __isset.strUuid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrUuid: ");
          __sb.Append(StrUuid);
        }
        if (__isset.llTotalSize) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("LlTotalSize: ");
          __sb.Append(LlTotalSize);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemTotalSize.
    /// </summary>
    [Serializable]
    public class SetTaskItemTotalSize_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Consumes and drops any reply fields.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemTotalSize_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemTotalSize_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemTotalSize_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskCompletedSize: ITaskID as I32 field 1 and LlCompletedSize as I64 field
    /// 2.
    /// </summary>
    [Serializable]
    public class SetTaskCompletedSize_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      /// <summary>
      /// Completed amount as a 64-bit value; nothing here compares it with any total.
      /// </summary>
      private long _llCompletedSize;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool llCompletedSize;
      }

      /// <summary>
      /// Flags for the two fields, raised by the setters.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskCompletedSize_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// Any long is accepted, with no check against a total or against 0.
      /// </summary>
      public long LlCompletedSize {
        get {
          return _llCompletedSize;
        }
        set {
          __isset.llCompletedSize = true;
          this._llCompletedSize = value;
        }
      }


      /// <summary>
      /// A missing field 2 leaves LlCompletedSize at 0 with its flag down, which the handler cannot
      /// tell apart from a real 0.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.I64) {
                  // Read as I64, matching the writer.
                  LlCompletedSize = iprot.ReadI64();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 4 and LlCompletedSize 5368709120 give I32 field 1 = 4 and I64 field 2 =
      /// 5368709120, then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskCompletedSize_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // The flag alone decides, since a long cannot be null.
          if (__isset.llCompletedSize) {
            field.Name = "llCompletedSize";
            field.Type = Thrift.Protocol.TType.I64;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(LlCompletedSize);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example output "SetTaskCompletedSize_args(ITaskID: 4, LlCompletedSize: 5368709120)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskCompletedSize_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (__isset.llCompletedSize) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("LlCompletedSize: ");
          __sb.Append(LlCompletedSize);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskCompletedSize.
    /// </summary>
    [Serializable]
    public class SetTaskCompletedSize_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Skips every field until the stop marker.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskCompletedSize_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskCompletedSize_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskCompletedSize_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemCompletedSize: task id field 1 (I32), uuid field 2 (string), count
    /// field 3 (I64).
    /// </summary>
    [Serializable]
    public class SetTaskItemCompletedSize_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private string _strUuid;
      /// <summary>
      /// Per-item completed count as a 64-bit value.
      /// </summary>
      private long _llCompletedSize;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool strUuid;
        public bool llCompletedSize;
      }

      /// <summary>
      /// One flag per field; nothing here lowers them once raised.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemCompletedSize_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public string StrUuid {
        get {
          return _strUuid;
        }
        set {
          __isset.strUuid = true;
          this._strUuid = value;
        }
      }

      /// <summary>
      /// Setter raises the flag for every value, including 0.
      /// </summary>
      public long LlCompletedSize {
        get {
          return _llCompletedSize;
        }
        set {
          __isset.llCompletedSize = true;
          this._llCompletedSize = value;
        }
      }


      /// <summary>
      /// Mismatched types for known ids are skipped, leaving those properties at their defaults.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrUuid = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.I64) {
                  // Only I64 is accepted for id 3.
                  LlCompletedSize = iprot.ReadI64();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 4, StrUuid set and LlCompletedSize 1024 give fields 1, 2 and 3, then
      /// stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemCompletedSize_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // A null uuid is left out even when its flag is up.
          if (StrUuid != null && __isset.strUuid) {
            field.Name = "strUuid";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrUuid);
            oprot.WriteFieldEnd();
          }
          if (__isset.llCompletedSize) {
            field.Name = "llCompletedSize";
            field.Type = Thrift.Protocol.TType.I64;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(LlCompletedSize);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists only the fields Write would send, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemCompletedSize_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (StrUuid != null && __isset.strUuid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrUuid: ");
          __sb.Append(StrUuid);
        }
        if (__isset.llCompletedSize) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("LlCompletedSize: ");
          __sb.Append(LlCompletedSize);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemCompletedSize.
    /// </summary>
    [Serializable]
    public class SetTaskItemCompletedSize_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Drops any reply fields.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemCompletedSize_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemCompletedSize_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemCompletedSize_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskResult: ITaskID field 1, IResult field 2 and IError field 3 as I32,
    /// StrErrorMsg field 4 as string.
    /// </summary>
    [Serializable]
    public class SetTaskResult_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      /// <summary>
      /// Kept as the enum; its int value is what travels.
      /// </summary>
      private RPC.CMN.emTaskResult _iResult;
      /// <summary>
      /// A plain int, not emErrors, so any code fits.
      /// </summary>
      private int _iError;
      private string _strErrorMsg;

      /// <summary>
      /// Flags for the four fields, all false until assigned.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool iResult;
        public bool iError;
        public bool strErrorMsg;
      }

      /// <summary>
      /// Public flags; lowering iError keeps the code off the wire while _iError keeps its value.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskResult_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// Setter raises the flag for any enum value, named or not.
      /// </summary>
      public RPC.CMN.emTaskResult IResult {
        get {
          return _iResult;
        }
        set {
          __isset.iResult = true;
          this._iResult = value;
        }
      }

      /// <summary>
      /// 0 here equals Code_OK when read against emErrors.
      /// </summary>
      public int IError {
        get {
          return _iError;
        }
        set {
          __isset.iError = true;
          this._iError = value;
        }
      }

      /// <summary>
      /// May be set to null; the flag goes up but Write omits it.
      /// </summary>
      public string StrErrorMsg {
        get {
          return _strErrorMsg;
        }
        set {
          __isset.strErrorMsg = true;
          this._strErrorMsg = value;
        }
      }


      /// <summary>
      /// A request with only fields 1 and 2 leaves IError 0 and StrErrorMsg null.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Unchecked cast: a received 9 becomes (emTaskResult)9, outside the four named
                  // members.
                  IResult = (RPC.CMN.emTaskResult)iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Read as a plain int with no mapping to emErrors.
                  IError = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrErrorMsg = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 5, IResult TaskResult_Failed, IError 7 and a message give I32 values 5, 2
      /// and 7 in fields 1 to 3, the text as field 4, then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskResult_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          if (__isset.iResult) {
            field.Name = "iResult";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The enum goes as its int, so TaskResult_Success is sent as 1.
            oprot.WriteI32((int)IResult);
            oprot.WriteFieldEnd();
          }
          if (__isset.iError) {
            field.Name = "iError";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IError);
            oprot.WriteFieldEnd();
          }
          // Both the flag and a non-null string are needed for the message to be sent.
          if (StrErrorMsg != null && __isset.strErrorMsg) {
            field.Name = "strErrorMsg";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrErrorMsg);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example output for the case above begins "SetTaskResult_args(ITaskID: 5, IResult:
      /// TaskResult_Failed, IError: 7, StrErrorMsg: ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskResult_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (__isset.iResult) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IResult: ");
          __sb.Append(IResult);
        }
        if (__isset.iError) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IError: ");
          __sb.Append(IError);
        }
        if (StrErrorMsg != null && __isset.strErrorMsg) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrErrorMsg: ");
          __sb.Append(StrErrorMsg);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskResult.
    /// </summary>
    [Serializable]
    public class SetTaskResult_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Skips every field until the stop marker.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskResult_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskResult_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskResult_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemResult: task id 1, uuid 2, result 3, error code 4, message 5; the
    /// ids are shifted by one from SetTaskResult_args because of the uuid.
    /// </summary>
    [Serializable]
    public class SetTaskItemResult_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private string _strUuid;
      private RPC.CMN.emTaskResult _iResult;
      private int _iError;
      /// <summary>
      /// Stores behind five properties; the two strings are the only fields that can be null.
      /// </summary>
      private string _strErrorMsg;

      /// <summary>
      /// One flag per field, raised by the setters.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool strUuid;
        public bool iResult;
        public bool iError;
        public bool strErrorMsg;
      }

      /// <summary>
      /// Public flags that decide what Write and ToString include.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemResult_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// No check on the uuid text.
      /// </summary>
      public string StrUuid {
        get {
          return _strUuid;
        }
        set {
          __isset.strUuid = true;
          this._strUuid = value;
        }
      }

      /// <summary>
      /// Any enum value, named or not, is accepted.
      /// </summary>
      public RPC.CMN.emTaskResult IResult {
        get {
          return _iResult;
        }
        set {
          __isset.iResult = true;
          this._iResult = value;
        }
      }

      /// <summary>
      /// Plain int error code, unmapped.
      /// </summary>
      public int IError {
        get {
          return _iError;
        }
        set {
          __isset.iError = true;
          this._iError = value;
        }
      }

      /// <summary>
      /// Null allowed; then it is omitted on write.
      /// </summary>
      public string StrErrorMsg {
        get {
          return _strErrorMsg;
        }
        set {
          __isset.strErrorMsg = true;
          this._strErrorMsg = value;
        }
      }


      /// <summary>
      /// Id 3 here is the result and id 4 the error code; reading these bytes with
      /// SetTaskResult_args would put the uuid's position out of line and skip it as a mistyped
      /// field.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrUuid = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Unchecked enum cast of the received int.
                  IResult = (RPC.CMN.emTaskResult)iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  IError = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrErrorMsg = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 5, StrUuid null, IResult TaskResult_Success, IError 0 and no message give
      /// fields 1, 3 (1) and 4 (0), then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemResult_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // A null uuid is skipped even with its flag up.
          if (StrUuid != null && __isset.strUuid) {
            field.Name = "strUuid";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrUuid);
            oprot.WriteFieldEnd();
          }
          if (__isset.iResult) {
            field.Name = "iResult";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)IResult);
            oprot.WriteFieldEnd();
          }
          if (__isset.iError) {
            field.Name = "iError";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IError);
            oprot.WriteFieldEnd();
          }
          // The message is sent only when both set and non-null.
          if (StrErrorMsg != null && __isset.strErrorMsg) {
            field.Name = "strErrorMsg";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrErrorMsg);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists sent fields in id order, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemResult_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (StrUuid != null && __isset.strUuid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrUuid: ");
          __sb.Append(StrUuid);
        }
        if (__isset.iResult) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IResult: ");
          __sb.Append(IResult);
        }
        if (__isset.iError) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IError: ");
          __sb.Append(IError);
        }
        if (StrErrorMsg != null && __isset.strErrorMsg) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrErrorMsg: ");
          __sb.Append(StrErrorMsg);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemResult.
    /// </summary>
    [Serializable]
    public class SetTaskItemResult_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Consumes and drops any reply fields.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemResult_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemResult_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemResult_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskAction: ITaskID field 1 and IActionId field 2, both I32.
    /// </summary>
    [Serializable]
    public class SetTaskAction_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      /// <summary>
      /// Bare int with no enum in this code.
      /// </summary>
      private int _iActionId;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool iActionId;
      }

      /// <summary>
      /// Flags for the two fields.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskAction_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// Setter raises the flag for every value, including 0.
      /// </summary>
      public int IActionId {
        get {
          return _iActionId;
        }
        set {
          __isset.iActionId = true;
          this._iActionId = value;
        }
      }


      /// <summary>
      /// A missing field 2 leaves IActionId 0 with its flag down.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Read as a plain int; no range check.
                  IActionId = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 6 and IActionId 3 give two I32 fields, 6 and 3, then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskAction_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // The flag alone decides, since an int cannot be null.
          if (__isset.iActionId) {
            field.Name = "iActionId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IActionId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example output "SetTaskAction_args(ITaskID: 6, IActionId: 3)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskAction_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (__isset.iActionId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IActionId: ");
          __sb.Append(IActionId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskAction.
    /// </summary>
    [Serializable]
    public class SetTaskAction_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Skips every field until the stop marker.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskAction_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskAction_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskAction_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemAction: task id field 1 (I32), uuid field 2 (string), action id
    /// field 3 (I32).
    /// </summary>
    [Serializable]
    public class SetTaskItemAction_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private string _strUuid;
      /// <summary>
      /// Bare int action id.
      /// </summary>
      private int _iActionId;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool strUuid;
        public bool iActionId;
      }

      /// <summary>
      /// Flags per field, raised by the setters.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemAction_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public string StrUuid {
        get {
          return _strUuid;
        }
        set {
          __isset.strUuid = true;
          this._strUuid = value;
        }
      }

      /// <summary>
      /// Any int is accepted.
      /// </summary>
      public int IActionId {
        get {
          return _iActionId;
        }
        set {
          __isset.iActionId = true;
          this._iActionId = value;
        }
      }


      /// <summary>
      /// Known ids with the wrong type are skipped, as are unknown ids.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrUuid = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Read as a plain int.
                  IActionId = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 6, StrUuid set and IActionId 3 give fields 1, 2 and 3, then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemAction_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // A null uuid is omitted.
          if (StrUuid != null && __isset.strUuid) {
            field.Name = "strUuid";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrUuid);
            oprot.WriteFieldEnd();
          }
          if (__isset.iActionId) {
            field.Name = "iActionId";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IActionId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists only the fields Write would send.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemAction_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (StrUuid != null && __isset.strUuid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrUuid: ");
          __sb.Append(StrUuid);
        }
        if (__isset.iActionId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IActionId: ");
          __sb.Append(IActionId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemAction.
    /// </summary>
    [Serializable]
    public class SetTaskItemAction_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Drops any reply fields.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemAction_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemAction_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemAction_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemBackupDetail: ITaskID as I32 field 1 and a nested
    /// VMBackupMachineDetail struct as field 2.
    /// </summary>
    [Serializable]
    public class SetTaskItemBackupDetail_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      /// <summary>
      /// Reference to the nested detail; it can be null.
      /// </summary>
      private RPC.VM.VMBackupMachineDetail _vmBackupDetail;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool vmBackupDetail;
      }

      /// <summary>
      /// Flags for the two fields.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemBackupDetail_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      /// <summary>
      /// Setting null raises the flag but Write still omits the struct.
      /// </summary>
      public RPC.VM.VMBackupMachineDetail VmBackupDetail {
        get {
          return _vmBackupDetail;
        }
        set {
          __isset.vmBackupDetail = true;
          this._vmBackupDetail = value;
        }
      }


      /// <summary>
      /// Nested reading is delegated to the detail struct's own Read within the same
      /// recursion-depth count.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  // A new detail object is built for each field 2, so a repeated id replaces the
                  // earlier one.
                  VmBackupDetail = new RPC.VM.VMBackupMachineDetail();
                  VmBackupDetail.Read(iprot);
                } else { 
                  // A field 2 of any non-struct type is skipped, leaving VmBackupDetail null.
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 8 with a detail set gives I32 field 1 = 8, then field 2 holding the
      /// detail's own struct, then stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemBackupDetail_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          if (VmBackupDetail != null && __isset.vmBackupDetail) {
            field.Name = "vmBackupDetail";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The nested Write emits the detail's fields and its own stop marker between this
            // field's begin and end.
            VmBackupDetail.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// The nested struct's ToString provides the text after "VmBackupDetail: ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemBackupDetail_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (VmBackupDetail != null && __isset.vmBackupDetail) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("VmBackupDetail: ");
          __sb.Append(VmBackupDetail== null ? "<null>" : VmBackupDetail.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemBackupDetail.
    /// </summary>
    [Serializable]
    public class SetTaskItemBackupDetail_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Skips every field until the stop marker.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemBackupDetail_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemBackupDetail_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemBackupDetail_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Parameters of SetTaskItemBackupMode: task id field 1 (I32), uuid field 2 (string), new mode
    /// field 3 (I32).
    /// </summary>
    [Serializable]
    public class SetTaskItemBackupMode_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private string _strUuid;
      /// <summary>
      /// Bare int mode; VmBackupModels values 0 to 3 are not enforced here.
      /// </summary>
      private int _iNewBackupMode;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool strUuid;
        public bool iNewBackupMode;
      }

      /// <summary>
      /// Flags for the three fields.
      /// </summary>
      public RpcTaskCallBackVM.SetTaskItemBackupMode_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public string StrUuid {
        get {
          return _strUuid;
        }
        set {
          __isset.strUuid = true;
          this._strUuid = value;
        }
      }

      /// <summary>
      /// Setter raises the flag for every value, including 0.
      /// </summary>
      public int INewBackupMode {
        get {
          return _iNewBackupMode;
        }
        set {
          __isset.iNewBackupMode = true;
          this._iNewBackupMode = value;
        }
      }


      /// <summary>
      /// A missing field 3 leaves INewBackupMode 0 with its flag down.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.String) {
                  StrUuid = iprot.ReadString();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  // Read as a plain int without conversion to VmBackupModels.
                  INewBackupMode = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: ITaskID 9, StrUuid set and INewBackupMode 2 give fields 1, 2 and 3 (2), then
      /// stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemBackupMode_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // A null uuid is omitted, leaving fields 1 and 3.
          if (StrUuid != null && __isset.strUuid) {
            field.Name = "strUuid";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StrUuid);
            oprot.WriteFieldEnd();
          }
          if (__isset.iNewBackupMode) {
            field.Name = "iNewBackupMode";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(INewBackupMode);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example output with StrUuid null: "SetTaskItemBackupMode_args(ITaskID: 9, INewBackupMode:
      /// 2)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemBackupMode_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (StrUuid != null && __isset.strUuid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("StrUuid: ");
          __sb.Append(StrUuid);
        }
        if (__isset.iNewBackupMode) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("INewBackupMode: ");
          __sb.Append(INewBackupMode);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Empty reply body for SetTaskItemBackupMode.
    /// </summary>
    [Serializable]
    public class SetTaskItemBackupMode_result : Thrift.Protocol.TBase {

      /// <summary>
      /// Consumes and drops any reply fields.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Begin, stop marker, end.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskItemBackupMode_result");
          oprot.WriteStructBegin(struc);

          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Always yields "SetTaskItemBackupMode_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskItemBackupMode_result(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Handler contract used by Processor: the task reports an agent sends to the management server.
    /// </summary>
    public interface ISync {
      /// <summary>
      /// Each method here has one Processor handler and one Client wrapper keyed by the same name;
      /// adding a method needs both plus its _args and _result structs.
      /// </summary>
      void SetTaskStat(int iTaskID, RPC.CMN.emTaskStat iStat);
      void SetTaskItemStat(int iTaskID, string strUuid, RPC.CMN.emTaskStat iStat);
      void SetTaskTotalSize(int iTaskID, long llTotalSize);
      void SetTaskItemTotalSize(int iTaskID, string strUuid, long llTotalSize);
      void SetTaskCompletedSize(int iTaskID, long llCompletedSize);
      void SetTaskItemCompletedSize(int iTaskID, string strUuid, long llCompletedSize);
      void SetTaskResult(int iTaskID, RPC.CMN.emTaskResult iResult, int iError, string strErrorMsg);
      void SetTaskItemResult(int iTaskID, string strUuid, RPC.CMN.emTaskResult iResult, int iError, string strErrorMsg);
      void SetTaskAction(int iTaskID, int iActionId);
      void SetTaskItemAction(int iTaskID, string strUuid, int iActionId);
      void SetTaskItemBackupDetail(int iTaskID, RPC.VM.VMBackupMachineDetail vmBackupDetail);
      void SetTaskItemBackupMode(int iTaskID, string strUuid, int iNewBackupMode);
    }

    /// <summary>
    /// Adds no members to ISync; Client implements both, so either type can hold a Client.
    /// </summary>
    public interface Iface : ISync {
    }

  }
}
