/*
 * Implements a five-operation remote interface on the Thrift library. The Client turns each call
 * into a request message and blocks for the reply. The Processor decodes requests on the serving
 * side and hands them to an ISync implementation. One args struct and one result struct per
 * operation carry parameters and return values on the wire. A call runs Client.X, send_X writing
 * X_args, Processor.Process dispatching on the message name, X_Process reading X_args, calling the
 * handler and writing X_result, and finally recv_X returning field 0 of that result; failures come
 * back as exception messages that recv_X rethrows.
 */
using System;
using System.Collections.Generic;

namespace RPC.VM
{
  public partial class RpcHyperVOperator {

    /// <summary>
    /// Calling side of the interface; each public operation is a send_ method followed by the
    /// matching recv_ method on the same pair of protocols. Callers that split the two steps must
    /// call recv_X right after send_X and must not start another call in between. The recv_ methods
    /// read whatever message arrives next without checking its name or sequence id, so a reply is
    /// matched to its call only by order on the connection.
    /// </summary>
    public class Client : IDisposable, RpcHyperVOperator.Iface, RpcHyperVOperator.ISync {
      /// <summary>
      /// Uses one protocol object for both directions, so iprot_ and oprot_ refer to the same
      /// instance and share its transport.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
      {
      }

      /// <summary>
      /// Keeps separate input and output protocols, which lets reads and writes go through
      /// different transports; neither argument is checked for null here, and a null shows up on
      /// the first send_ or recv_ call.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }

      /// <summary>
      /// Input side: every recv_ method reads its reply from iprot_.
      /// </summary>
      protected Thrift.Protocol.TProtocol iprot_;
      /// <summary>
      /// Output side: every send_ method writes and flushes its request through oprot_.
      /// </summary>
      protected Thrift.Protocol.TProtocol oprot_;
      /// <summary>
      /// Stamped into the header of every outgoing call message; nothing in the recv_ methods
      /// compares it with the reply's sequence id.
      /// </summary>
      protected int seqid_;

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
      /// Records that Dispose(bool) has run, so a second Dispose call skips releasing the protocols
      /// again.
      /// </summary>
      private bool _IsDisposed;

      // IDisposable
      public void Dispose()
      {
        // Public entry point of the dispose pattern; passes true so the protocol objects are
        // released as well.
        Dispose(true);
      }
      

      /// <summary>
      /// Releases both protocols only when called with disposing true and only on the first call; a
      /// null protocol is passed over rather than dereferenced. Both protocols are cast to
      /// IDisposable before their Dispose is called.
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
        // Set whether or not disposing was true, so a call with false still marks the object as
        // disposed and later calls do nothing.
        _IsDisposed = true;
      }
      #endregion



      
      /// <summary>
      /// Blocking round trip: sends an AddMsg request and waits for the VMCenter reply, throwing
      /// TApplicationException if the server reports an error or returns no result.
      /// </summary>
      public VMCenter GetVCenter(RPC.MSG.MsgAddVCenter addMsg)
      {
        send_GetVCenter(addMsg);
        return recv_GetVCenter();
      }

      public void send_GetVCenter(RPC.MSG.MsgAddVCenter addMsg)
      {
        // The header carries the operation name, which the Processor uses as its dispatch key, so
        // it must match the key registered in processMap_ exactly.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetVCenter", Thrift.Protocol.TMessageType.Call, seqid_));
        GetVCenter_args args = new GetVCenter_args();
        args.AddMsg = addMsg;
        // Serializes the wrapped argument as field 1; if addMsg is null, Write leaves the field
        // out and the server sees AddMsg unset.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes the buffered request onto the transport; without it a buffered transport
        // could hold the call back while recv_GetVCenter waits forever for a reply.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads exactly one reply message and turns it into a VMCenter or an exception.
      /// </summary>
      public VMCenter recv_GetVCenter()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        // An Exception-type message carries a TApplicationException in place of the result struct,
        // for example the InternalError that GetVCenter_Process sends when the handler throws.
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          // Finishes consuming the message before throwing, so the next call's reply starts at a
          // message boundary.
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetVCenter_result result = new GetVCenter_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The flag is set only when the reply contained field 0 with struct type; a server handler
        // that returned null writes no field 0, so it ends up below as MissingResult rather than a
        // null return.
        if (result.__isset.success) {
          return result.Success;
        }
        // Reached when the reply was a normal message but carried no success field.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetVCenter failed: unknown result");
      }

      /// <summary>
      /// Round trip for BackupExec; returns the integer produced by the server's handler.
      /// </summary>
      public int BackupExec(int iTaskID, VMBackupExecParam execParam)
      {
        send_BackupExec(iTaskID, execParam);
        return recv_BackupExec();
      }

      /// <summary>
      /// Both parameters are assigned through their setters, so both Isset flags are true and both
      /// fields are written even when iTaskID is 0.
      /// </summary>
      public void send_BackupExec(int iTaskID, VMBackupExecParam execParam)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("BackupExec", Thrift.Protocol.TMessageType.Call, seqid_));
        BackupExec_args args = new BackupExec_args();
        args.ITaskID = iTaskID;
        args.ExecParam = execParam;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Since the result is an int, a handler return value of 0 still sets the success flag on the
      /// server and arrives here as 0 rather than as MissingResult.
      /// </summary>
      public int recv_BackupExec()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        BackupExec_result result = new BackupExec_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "BackupExec failed: unknown result");
      }

      /// <summary>
      /// Round trip for RecoveryExec; same message layout as BackupExec, but the second argument is
      /// a VMRestoreExecParam.
      /// </summary>
      public int RecoveryExec(int iTaskID, VMRestoreExecParam execParam)
      {
        send_RecoveryExec(iTaskID, execParam);
        return recv_RecoveryExec();
      }

      public void send_RecoveryExec(int iTaskID, VMRestoreExecParam execParam)
      {
        // Sent under the name "RecoveryExec", the key the Processor maps to RecoveryExec_Process.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("RecoveryExec", Thrift.Protocol.TMessageType.Call, seqid_));
        RecoveryExec_args args = new RecoveryExec_args();
        args.ITaskID = iTaskID;
        args.ExecParam = execParam;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Like recv_BackupExec: an exception message is rethrown, and an int field 0 is returned as
      /// is.
      /// </summary>
      public int recv_RecoveryExec()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        RecoveryExec_result result = new RecoveryExec_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "RecoveryExec failed: unknown result");
      }

      /// <summary>
      /// Round trip for SetTaskStat, whose two parameters are both 32-bit integers written as
      /// fields 1 and 2.
      /// </summary>
      public int SetTaskStat(int iTaskID, int iStat)
      {
        send_SetTaskStat(iTaskID, iStat);
        return recv_SetTaskStat();
      }

      public void send_SetTaskStat(int iTaskID, int iStat)
      {
        // iTaskID and iStat go out as I32 fields 1 and 2, matching the IDs that
        // SetTaskStat_args.Read switches on.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskStat", Thrift.Protocol.TMessageType.Call, seqid_));
        SetTaskStat_args args = new SetTaskStat_args();
        args.ITaskID = iTaskID;
        args.IStat = iStat;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns field 0 of the reply; a reply with the field missing or not of I32 type ends in
      /// MissingResult.
      /// </summary>
      public int recv_SetTaskStat()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetTaskStat_result result = new SetTaskStat_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "SetTaskStat failed: unknown result");
      }

      /// <summary>
      /// Round trip that sends one MsgGetVMDetailFromVHost and returns the server's
      /// ResponseGetVMDetail.
      /// </summary>
      public RPC.MSG.ResponseGetVMDetail GetVMDetail(RPC.MSG.MsgGetVMDetailFromVHost theVM)
      {
        send_GetVMDetail(theVM);
        return recv_GetVMDetail();
      }

      /// <summary>
      /// theVM is written as struct field 1; a null theVM leaves the field out entirely.
      /// </summary>
      public void send_GetVMDetail(RPC.MSG.MsgGetVMDetailFromVHost theVM)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetVMDetail", Thrift.Protocol.TMessageType.Call, seqid_));
        GetVMDetail_args args = new GetVMDetail_args();
        args.TheVM = theVM;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Same reply handling as recv_GetVCenter, so a null result on the server side also surfaces
      /// here as MissingResult.
      /// </summary>
      public RPC.MSG.ResponseGetVMDetail recv_GetVMDetail()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetVMDetail_result result = new GetVMDetail_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetVMDetail failed: unknown result");
      }

    }
    /// <summary>
    /// Serving side: takes one request message from iprot, runs the matching handler on the ISync
    /// implementation, and writes the reply to oprot.
    /// </summary>
    public class Processor : Thrift.TProcessor {
      /// <summary>
      /// Registers one handler per operation, keyed by the exact message name the Client writes; a
      /// name outside these five is answered with UnknownMethod by Process.
      /// </summary>
      public Processor(RpcHyperVOperator.ISync iface)
      {
        iface_ = iface;
        processMap_["GetVCenter"] = GetVCenter_Process;
        processMap_["BackupExec"] = BackupExec_Process;
        processMap_["RecoveryExec"] = RecoveryExec_Process;
        processMap_["SetTaskStat"] = SetTaskStat_Process;
        processMap_["GetVMDetail"] = GetVMDetail_Process;
      }

      /// <summary>
      /// Shared shape of the five X_Process methods: the sequence id to echo back plus the two
      /// protocols.
      /// </summary>
      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      /// <summary>
      /// Target of every dispatched call; no null check is made, so a null here fails on the first
      /// dispatched request.
      /// </summary>
      private RpcHyperVOperator.ISync iface_;
      /// <summary>
      /// Protected, so a subclass can add or replace entries after the constructor has registered
      /// the five defaults.
      /// </summary>
      protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Handles exactly one request per call. It returns true when a reply was written, including
      /// the UnknownMethod case, and false when an IOException interrupts reading or writing. Any
      /// other exception leaves this method and reaches the caller.
      /// </summary>
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          // TryGetValue leaves fn null when the name is absent, which the next check relies on.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The unknown call's arguments are still skipped as one struct so the input stream is
            // positioned at the next message.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '"+msg.Name+"'");
            // The error reply reuses the request's name and sequence id, so a client reading
            // replies in order consumes it as the answer to that call.
            oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          // The handler does its own reading, calling and reply writing; Process only dispatches.
          fn(msg.SeqID, iprot, oprot);
        }
        catch (System.IO.IOException)
        {
          // An IOException is treated as the end of the connection; the false result tells the
          // caller to stop processing.
          return false;
        }
        return true;
      }

      /// <summary>
      /// Reads GetVCenter_args, calls the handler, and writes either a Reply carrying
      /// GetVCenter_result or an Exception message, always echoing seqid.
      /// </summary>
      public void GetVCenter_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        GetVCenter_args args = new GetVCenter_args();
        // The arguments and the message end are consumed before the handler runs, so the input
        // stream is already at the next message even if the handler throws.
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetVCenter_result result = new GetVCenter_result();
        try {
          // The handler runs before any reply bytes are written, so a handler exception can still
          // be answered with a clean exception message.
          result.Success = iface_.GetVCenter(args.AddMsg);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetVCenter", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          // The full exception goes only to the server's standard error; the client receives a
          // generic message.
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          // The client gets InternalError with the fixed text " Internal error." and none of the
          // original exception's details.
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetVCenter", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        // Ends whichever message the try or catch branch began; both branches leave exactly one
        // message open.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Same flow as GetVCenter_Process for BackupExec; the handler receives both arguments as
      /// read, with ITaskID defaulting to 0 if field 1 was absent.
      /// </summary>
      public void BackupExec_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        BackupExec_args args = new BackupExec_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BackupExec_result result = new BackupExec_result();
        try {
          // Assigning Success through its setter marks the result as set, so even a return of 0 is
          // written as field 0.
          result.Success = iface_.BackupExec(args.ITaskID, args.ExecParam);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("BackupExec", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("BackupExec", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Same flow as BackupExec_Process but forwards a VMRestoreExecParam to RecoveryExec.
      /// </summary>
      public void RecoveryExec_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        RecoveryExec_args args = new RecoveryExec_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        RecoveryExec_result result = new RecoveryExec_result();
        try {
          // ExecParam is passed as null when the request omitted field 2 or sent it with a type
          // other than struct.
          result.Success = iface_.RecoveryExec(args.ITaskID, args.ExecParam);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RecoveryExec", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RecoveryExec", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Dispatch path for SetTaskStat; both arguments are plain integers, so missing fields arrive
      /// at the handler as 0.
      /// </summary>
      public void SetTaskStat_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        SetTaskStat_args args = new SetTaskStat_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTaskStat_result result = new SetTaskStat_result();
        try {
          // The handler's integer result is stored and written back as I32 field 0.
          result.Success = iface_.SetTaskStat(args.ITaskID, args.IStat);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskStat", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTaskStat", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Dispatch path for GetVMDetail; reads a MsgGetVMDetailFromVHost argument and replies with a
      /// ResponseGetVMDetail.
      /// </summary>
      public void GetVMDetail_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        GetVMDetail_args args = new GetVMDetail_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetVMDetail_result result = new GetVMDetail_result();
        try {
          // A null return from the handler is stored with its flag set, but Write then omits field
          // 0, so the client's recv_GetVMDetail throws MissingResult.
          result.Success = iface_.GetVMDetail(args.TheVM);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetVMDetail", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetVMDetail", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

    /// <summary>
    /// Wire form of the GetVCenter parameters: a single optional struct in field 1.
    /// </summary>
    [Serializable]
    public class GetVCenter_args : Thrift.Protocol.TBase {
      private RPC.MSG.MsgAddVCenter _addMsg;

      /// <summary>
      /// One flag per field, set by the property setter; Write and ToString consult it to decide
      /// whether the field is present.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool addMsg;
      }

      /// <summary>
      /// Left as a public field so Read, Write and callers can test or clear presence directly.
      /// </summary>
      public RpcHyperVOperator.GetVCenter_args.Isset __isset;
      public RPC.MSG.MsgAddVCenter AddMsg {
        get {
          return _addMsg;
        }
        // Any assignment, including null, marks the field present; Write still skips it when the
        // value is null.
        set {
          __isset.addMsg = true;
          this._addMsg = value;
        }
      }


      /// <summary>
      /// Reads fields until the Stop marker, filling only those whose ID and type match and
      /// skipping the rest. This lets messages with extra or differently typed fields still be
      /// read.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        // Paired with the decrement in finally so the protocol's nesting count returns to its
        // prior value even when a nested Read throws.
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // Stop marks the end of the struct; without it the loop keeps reading fields.
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              // Field 1 must arrive as a struct; a fresh MsgAddVCenter is created and fills itself
              // from the stream.
              case 1:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  AddMsg = new RPC.MSG.MsgAddVCenter();
                  AddMsg.Read(iprot);
                } else { 
                  // A field 1 of the wrong type is skipped whole, leaving AddMsg unset instead of
                  // failing the read.
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown field IDs are skipped, so a sender with additional fields can still talk
              // to this reader.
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
      /// Writes the struct header, field 1 only if it is present and non-null, then the Stop marker
      /// that Read waits for.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetVCenter_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (AddMsg != null && __isset.addMsg) {
            field.Name = "addMsg";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            AddMsg.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // Always written, even for an empty struct, since Read would otherwise run past the
          // struct's end.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Builds a debug string listing only present fields; with AddMsg unset the result is
      /// "GetVCenter_args()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetVCenter_args(");
        bool __first = true;
        if (AddMsg != null && __isset.addMsg) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("AddMsg: ");
          __sb.Append(AddMsg== null ? "<null>" : AddMsg.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the GetVCenter reply; the returned VMCenter travels as field 0.
    /// </summary>
    [Serializable]
    public class GetVCenter_result : Thrift.Protocol.TBase {
      private VMCenter _success;

      [Serializable]
      public struct Isset {
        public bool success;
      }

      public RpcHyperVOperator.GetVCenter_result.Isset __isset;
      public VMCenter Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }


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
              // ID 0 is the return value's slot in every result struct in this file; it is matched
              // only when its type is struct.
              case 0:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  Success = new VMCenter();
                  Success.Read(iprot);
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetVCenter_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();

          // Requires both the flag and a non-null value, so a null handler result produces an
          // empty struct on the wire.
          if (this.__isset.success && Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetVCenter_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of BackupExec parameters: I32 field 1 for the task id and struct field 2 for the
    /// exec parameters.
    /// </summary>
    [Serializable]
    public class BackupExec_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private VMBackupExecParam _execParam;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool execParam;
      }

      public RpcHyperVOperator.BackupExec_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public VMBackupExecParam ExecParam {
        get {
          return _execParam;
        }
        set {
          __isset.execParam = true;
          this._execParam = value;
        }
      }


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
                // Only an I32 value is accepted for field 1; any other type is skipped and ITaskID
                // keeps its default of 0 with its flag false.
                if (field.Type == Thrift.Protocol.TType.I32) {
                  ITaskID = iprot.ReadI32();
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  ExecParam = new VMBackupExecParam();
                  ExecParam.Read(iprot);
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BackupExec_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          // An int field depends on the flag alone, since it has no null state; an instance built
          // without setting ITaskID writes no field 1.
          if (__isset.iTaskID) {
            field.Name = "iTaskID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ITaskID);
            oprot.WriteFieldEnd();
          }
          // The struct field needs both a value and its flag; either missing leaves field 2 out.
          if (ExecParam != null && __isset.execParam) {
            field.Name = "execParam";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            ExecParam.Write(oprot);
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
      /// Joins present fields with ", "; for ITaskID 7 and ExecParam null it yields
      /// "BackupExec_args(ITaskID: 7)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("BackupExec_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (ExecParam != null && __isset.execParam) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ExecParam: ");
          __sb.Append(ExecParam== null ? "<null>" : ExecParam.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the BackupExec reply, holding the handler's int return value in field 0.
    /// </summary>
    [Serializable]
    public class BackupExec_result : Thrift.Protocol.TBase {
      private int _success;

      [Serializable]
      public struct Isset {
        public bool success;
      }

      public RpcHyperVOperator.BackupExec_result.Isset __isset;
      public int Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }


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
              case 0:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  Success = iprot.ReadI32();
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BackupExec_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();

          // Written whenever the flag is set, with no null test because an int always has a value;
          // for example 0 goes out as a real field 0.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Success);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("BackupExec_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of RecoveryExec parameters; same field IDs and types as BackupExec_args, with a
    /// VMRestoreExecParam in field 2.
    /// </summary>
    [Serializable]
    public class RecoveryExec_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private VMRestoreExecParam _execParam;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool execParam;
      }

      public RpcHyperVOperator.RecoveryExec_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public VMRestoreExecParam ExecParam {
        get {
          return _execParam;
        }
        // Marks field 2 present even for null; Write still omits it in that case.
        set {
          __isset.execParam = true;
          this._execParam = value;
        }
      }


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
                  ExecParam = new VMRestoreExecParam();
                  ExecParam.Read(iprot);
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
      /// Emits field 1 when its flag is set and field 2 when set and non-null, then the Stop
      /// marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecoveryExec_args");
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
          if (ExecParam != null && __isset.execParam) {
            field.Name = "execParam";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            ExecParam.Write(oprot);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecoveryExec_args(");
        bool __first = true;
        if (__isset.iTaskID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ITaskID: ");
          __sb.Append(ITaskID);
        }
        if (ExecParam != null && __isset.execParam) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ExecParam: ");
          __sb.Append(ExecParam== null ? "<null>" : ExecParam.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the RecoveryExec reply; the int result lives in field 0.
    /// </summary>
    [Serializable]
    public class RecoveryExec_result : Thrift.Protocol.TBase {
      private int _success;

      [Serializable]
      public struct Isset {
        public bool success;
      }

      public RpcHyperVOperator.RecoveryExec_result.Isset __isset;
      public int Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }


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
              case 0:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  Success = iprot.ReadI32();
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecoveryExec_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();

          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Success);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecoveryExec_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of SetTaskStat parameters: two I32 fields, task id as 1 and stat as 2.
    /// </summary>
    [Serializable]
    public class SetTaskStat_args : Thrift.Protocol.TBase {
      private int _iTaskID;
      private int _iStat;

      [Serializable]
      public struct Isset {
        public bool iTaskID;
        public bool iStat;
      }

      public RpcHyperVOperator.SetTaskStat_args.Isset __isset;
      public int ITaskID {
        get {
          return _iTaskID;
        }
        set {
          __isset.iTaskID = true;
          this._iTaskID = value;
        }
      }

      public int IStat {
        get {
          return _iStat;
        }
        set {
          __isset.iStat = true;
          this._iStat = value;
        }
      }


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
              // Field 2 is also I32; a mismatched type is skipped, leaving IStat at 0 with its
              // flag false.
              case 2:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  IStat = iprot.ReadI32();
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
          // Each int field is written on its flag alone; with both set to, say, 5 and 2, the
          // struct carries I32 fields 1 = 5 and 2 = 2.
          if (__isset.iStat) {
            field.Name = "iStat";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IStat);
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
      /// Both fields set to 5 and 2 gives "SetTaskStat_args(ITaskID: 5, IStat: 2)"; with only IStat
      /// set it gives "SetTaskStat_args(IStat: 2)", since the separator is added only after a first
      /// field.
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
    /// Wire form of the SetTaskStat reply, with the handler's int result as field 0.
    /// </summary>
    [Serializable]
    public class SetTaskStat_result : Thrift.Protocol.TBase {
      private int _success;

      [Serializable]
      public struct Isset {
        public bool success;
      }

      public RpcHyperVOperator.SetTaskStat_result.Isset __isset;
      public int Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }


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
              case 0:
                if (field.Type == Thrift.Protocol.TType.I32) {
                  Success = iprot.ReadI32();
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetTaskStat_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();

          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Success);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetTaskStat_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the GetVMDetail parameter, a single MsgGetVMDetailFromVHost struct in field 1.
    /// </summary>
    [Serializable]
    public class GetVMDetail_args : Thrift.Protocol.TBase {
      private RPC.MSG.MsgGetVMDetailFromVHost _theVM;

      [Serializable]
      public struct Isset {
        public bool theVM;
      }

      public RpcHyperVOperator.GetVMDetail_args.Isset __isset;
      public RPC.MSG.MsgGetVMDetailFromVHost TheVM {
        get {
          return _theVM;
        }
        set {
          __isset.theVM = true;
          this._theVM = value;
        }
      }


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
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  TheVM = new RPC.MSG.MsgGetVMDetailFromVHost();
                  TheVM.Read(iprot);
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetVMDetail_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          // A null TheVM writes no field 1, and the server's Read then leaves TheVM null for the
          // handler.
          if (TheVM != null && __isset.theVM) {
            field.Name = "theVM";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            TheVM.Write(oprot);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetVMDetail_args(");
        bool __first = true;
        if (TheVM != null && __isset.theVM) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("TheVM: ");
          __sb.Append(TheVM== null ? "<null>" : TheVM.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the GetVMDetail reply; the returned ResponseGetVMDetail is field 0.
    /// </summary>
    [Serializable]
    public class GetVMDetail_result : Thrift.Protocol.TBase {
      private RPC.MSG.ResponseGetVMDetail _success;

      [Serializable]
      public struct Isset {
        public bool success;
      }

      public RpcHyperVOperator.GetVMDetail_result.Isset __isset;
      public RPC.MSG.ResponseGetVMDetail Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }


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
              case 0:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  Success = new RPC.MSG.ResponseGetVMDetail();
                  Success.Read(iprot);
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

      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetVMDetail_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();

          // As with GetVCenter_result, a null value writes nothing here even when the flag is set,
          // and the client then throws MissingResult.
          if (this.__isset.success && Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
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

      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetVMDetail_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// The five blocking operations; the Client implements them by remote call and the Processor
    /// forwards to an implementation supplied by the server.
    /// </summary>
    public interface ISync {
      VMCenter GetVCenter(RPC.MSG.MsgAddVCenter addMsg);
      int BackupExec(int iTaskID, VMBackupExecParam execParam);
      int RecoveryExec(int iTaskID, VMRestoreExecParam execParam);
      int SetTaskStat(int iTaskID, int iStat);
      RPC.MSG.ResponseGetVMDetail GetVMDetail(RPC.MSG.MsgGetVMDetailFromVHost theVM);
    }

    /// <summary>
    /// Adds no members, so anything written against Iface can be handed to the Processor as an
    /// ISync.
    /// </summary>
    public interface Iface : ISync {}

  }
}
