/*
 * Defines three messages that read themselves from and write themselves to a Thrift TProtocol: two
 * requests that name a host with its login, and one reply that carries a nested machine struct.
 * Each field has a private store, a property whose setter raises the matching __isset flag, and a
 * fixed field id. Write sends a field only when its flag is up and, for strings and structs, its
 * value is non-null, then ends with a field stop. Read walks fields until the stop marker, keeps
 * those whose id and wire type match, and skips the rest. Absent fields keep their default with
 * the flag down. ToString prints the same subset Write would send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace RPC.MSG
{
  /// <summary>
  /// Request for a host's machines and storages, with the address and login of the host.
  /// </summary>
  [Serializable]
  public class MsgAddVCenter : TBase
  {
    /// <summary>
    /// Wire ids are _strIP 1, _iPort 2, _strUserName 3, _strPassword 4 and _strName 5; Read and
    /// Write both hard-code this numbering, so changing an id on one side only breaks decoding by
    /// peers still using the old one.
    /// </summary>
    private string _strIP;
    private int _iPort;
    private string _strUserName;
    private string _strPassword;
    private string _strName;

    /// <summary>
    /// One flag per field, raised only by the setters; an IPort set to 0 is sent, while one never
    /// assigned is not.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strIP;
      public bool iPort;
      public bool strUserName;
      public bool strPassword;
      public bool strName;
    }

    public string StrIP
    {
      get
      {
        return _strIP;
      }
      set
      {
        // The flag goes up even when the value is null, but Write still leaves a null string out,
        // so a null StrIP is never sent.
        __isset.strIP = true;
        this._strIP = value;
      }
    }

    public int IPort
    {
      get
      {
        return _iPort;
      }
      set
      {
        __isset.iPort = true;
        this._iPort = value;
      }
    }

    public string StrUserName
    {
      get
      {
        return _strUserName;
      }
      set
      {
        __isset.strUserName = true;
        this._strUserName = value;
      }
    }

    public string StrPassword
    {
      get
      {
        return _strPassword;
      }
      set
      {
        __isset.strPassword = true;
        this._strPassword = value;
      }
    }

    public string StrName
    {
      get
      {
        return _strName;
      }
      set
      {
        __isset.strName = true;
        this._strName = value;
      }
    }

    /// <summary>
    /// Field order on the wire does not matter because the switch matches by id; if the same id
    /// arrives twice, the later value overwrites the earlier one.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // ReadFieldBegin reports type Stop at the end of the struct, and that is the only exit
          // from this loop.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A field 1 that arrives with another type, say I32, is skipped rather than
              // converted, leaving StrIP null and its flag down.
              if (field.Type == TType.String) {
                StrIP = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                IPort = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                StrUserName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                StrPassword = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                StrName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown ids, such as 6, are skipped whole so the stream stays aligned on the next
            // field header.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
      finally
      {
        // The finally restores the recursion depth even when a read throws, so the protocol's
        // nesting count stays balanced for the next message.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Example: with StrUserName "admin" and IPort 0 set and nothing else, the output is field 2
    /// (I32 0), field 3 (string), then the stop marker; the three unset strings are absent.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("MsgAddVCenter");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every branch; each branch sets Name, Type and ID before
        // WriteFieldBegin, so nothing carries over from the previous field.
        TField field = new TField();
        if (StrIP != null && __isset.strIP) {
          field.Name = "strIP";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrIP);
          oprot.WriteFieldEnd();
        }
        // An int cannot be null, so the flag alone decides whether the port is sent.
        if (__isset.iPort) {
          field.Name = "iPort";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IPort);
          oprot.WriteFieldEnd();
        }
        if (StrUserName != null && __isset.strUserName) {
          field.Name = "strUserName";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUserName);
          oprot.WriteFieldEnd();
        }
        if (StrPassword != null && __isset.strPassword) {
          field.Name = "strPassword";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrPassword);
          oprot.WriteFieldEnd();
        }
        if (StrName != null && __isset.strName) {
          field.Name = "strName";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrName);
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
    /// Example: with IPort 443 and StrName "lab" set, the result is "MsgAddVCenter(IPort: 443,
    /// StrName: lab)"; __first keeps the separator off the first entry.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAddVCenter(");
      bool __first = true;
      if (StrIP != null && __isset.strIP) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrIP: ");
        __sb.Append(StrIP);
      }
      if (__isset.iPort) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IPort: ");
        __sb.Append(IPort);
      }
      if (StrUserName != null && __isset.strUserName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUserName: ");
        __sb.Append(StrUserName);
      }
      if (StrPassword != null && __isset.strPassword) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrPassword: ");
        __sb.Append(StrPassword);
      }
      if (StrName != null && __isset.strName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrName: ");
        __sb.Append(StrName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Request for one machine's details, StrUuidVM, on the host at StrIP.
  /// </summary>
  [Serializable]
  public class MsgGetVMDetailFromVHost : TBase
  {
    /// <summary>
    /// Ids 1 to 4 mean the same as in MsgAddVCenter and id 5 is also a string, so bytes written by
    /// one request read cleanly as the other, with StrName landing in StrUuidVM; only the call that
    /// carries them tells them apart.
    /// </summary>
    private string _strIP;
    private int _iPort;
    private string _strUserName;
    private string _strPassword;
    private string _strUuidVM;

    /// <summary>
    /// Flags are raised by the setters below and by Read through those setters; nothing in the
    /// class lowers them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strIP;
      public bool iPort;
      public bool strUserName;
      public bool strPassword;
      public bool strUuidVM;
    }

    public string StrIP
    {
      get
      {
        return _strIP;
      }
      set
      {
        __isset.strIP = true;
        this._strIP = value;
      }
    }

    public int IPort
    {
      get
      {
        return _iPort;
      }
      set
      {
        __isset.iPort = true;
        this._iPort = value;
      }
    }

    public string StrUserName
    {
      get
      {
        return _strUserName;
      }
      set
      {
        __isset.strUserName = true;
        this._strUserName = value;
      }
    }

    public string StrPassword
    {
      get
      {
        return _strPassword;
      }
      set
      {
        __isset.strPassword = true;
        this._strPassword = value;
      }
    }

    public string StrUuidVM
    {
      get
      {
        return _strUuidVM;
      }
      set
      {
        __isset.strUuidVM = true;
        this._strUuidVM = value;
      }
    }

    /// <summary>
    /// Any subset of the five fields may arrive; a request without field 5 leaves StrUuidVM null
    /// and its flag down.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                StrIP = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                IPort = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                StrUserName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                StrPassword = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // The identifier is stored as received; no format or length check happens here.
            case 5:
              if (field.Type == TType.String) {
                StrUuidVM = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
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
    /// Example: StrIP, IPort 5985 and StrUuidVM set gives fields 1, 2 and 5 in id order, then the
    /// stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("MsgGetVMDetailFromVHost");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (StrIP != null && __isset.strIP) {
          field.Name = "strIP";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrIP);
          oprot.WriteFieldEnd();
        }
        if (__isset.iPort) {
          field.Name = "iPort";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IPort);
          oprot.WriteFieldEnd();
        }
        if (StrUserName != null && __isset.strUserName) {
          field.Name = "strUserName";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUserName);
          oprot.WriteFieldEnd();
        }
        if (StrPassword != null && __isset.strPassword) {
          field.Name = "strPassword";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrPassword);
          oprot.WriteFieldEnd();
        }
        // A null StrUuidVM is left out even when its flag is up, so the receiver sees the field as
        // never sent.
        if (StrUuidVM != null && __isset.strUuidVM) {
          field.Name = "strUuidVM";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUuidVM);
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
    /// Example: with only StrUuidVM set, the text is "MsgGetVMDetailFromVHost(StrUuidVM: " followed
    /// by the value and ")".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgGetVMDetailFromVHost(");
      bool __first = true;
      if (StrIP != null && __isset.strIP) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrIP: ");
        __sb.Append(StrIP);
      }
      if (__isset.iPort) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IPort: ");
        __sb.Append(IPort);
      }
      if (StrUserName != null && __isset.strUserName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUserName: ");
        __sb.Append(StrUserName);
      }
      if (StrPassword != null && __isset.strPassword) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrPassword: ");
        __sb.Append(StrPassword);
      }
      if (StrUuidVM != null && __isset.strUuidVM) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUuidVM: ");
        __sb.Append(StrUuidVM);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Reply to GetVMDetail.
  /// </summary>
  [Serializable]
  public class ResponseGetVMDetail : TBase
  {
    /// <summary>
    /// The single field, id 1, is a nested struct whose own Read and Write handle its contents.
    /// </summary>
    private RPC.VM.VMMachine _vmDetail;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool vmDetail;
    }

    public RPC.VM.VMMachine VmDetail
    {
      get
      {
        return _vmDetail;
      }
      set
      {
        __isset.vmDetail = true;
        this._vmDetail = value;
      }
    }

    /// <summary>
    /// Only field 1 of type Struct is kept; every other field is skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                // A fresh VMMachine is built for each field 1 read, so a reused response never
                // mixes old and new details, and a repeated id 1 replaces the first.
                VmDetail = new RPC.VM.VMMachine();
                VmDetail.Read(iprot);
              } else { 
                // A field 1 of any non-struct type is skipped, leaving VmDetail null.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ResponseGetVMDetail");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Both a non-null VmDetail and the flag are needed, so setting VmDetail to null produces
        // an empty response with only the stop marker.
        if (VmDetail != null && __isset.vmDetail) {
          field.Name = "vmDetail";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          VmDetail.Write(oprot);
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
      StringBuilder __sb = new StringBuilder("ResponseGetVMDetail(");
      bool __first = true;
      if (VmDetail != null && __isset.vmDetail) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VmDetail: ");
        // The nested struct's own ToString supplies the text between the parentheses.
        __sb.Append(VmDetail== null ? "<null>" : VmDetail.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
