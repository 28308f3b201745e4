/*
 * Defines three Thrift structs for a virtualization inventory: a center record with an endpoint,
 * credentials and a list of hosts; a host record with lists of VMMachine and VMHostStroage
 * entries; and a flat disk record. Each struct pairs private fields with properties whose setters
 * raise a matching flag in its Isset struct, and those flags decide what Write sends and what
 * ToString prints. Read and Write use the same numbered field IDs, so a center with hosts is
 * written depth-first: each host's Write runs inside the center's list, and each machine or
 * storage entry runs inside its host's list. Reading reverses that nesting, with each level
 * creating its child objects before calling their Read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

using RPC;

namespace RPC.VM
{
  /// <summary>
  /// Top of the nesting: field 1 is a nested RpcHeader struct, fields 2 to 8 and 10 to 11 are
  /// scalars, and field 9 is the host list. A fresh instance has every flag false, so Write emits
  /// only the stop marker until some property is assigned.
  /// </summary>
  [Serializable]
  public class VMCenter : TBase
  {
    /// <summary>
    /// Within this class it is only assigned through Header, which keeps __isset.header in step;
    /// assigning the field directly would leave the flag false and Write would drop the header.
    /// </summary>
    private RPC.CMN.RpcHeader _header;
    private string _strIP;
    private int _iPort;
    private string _strUuid;
    private string _strUserName;
    private string _strPassword;
    private bool _bIsVCenter;
    private string _strVersion;
    /// <summary>
    /// VecHosts hands out this same list instance, so hosts added through the getter are written
    /// later without touching the flag; the property must still have been assigned once for the
    /// flag to be true.
    /// </summary>
    private List<VMHost> _vecHosts;
    private string _strName;
    private string _strLicense;

    /// <summary>
    /// Records which properties have been assigned. The setters only ever set flags to true and
    /// nothing in this class clears them, so assigning null leaves a flag set; Write and ToString
    /// then skip that field through their separate null checks.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool header;
      public bool strIP;
      public bool iPort;
      public bool strUuid;
      public bool strUserName;
      public bool strPassword;
      public bool bIsVCenter;
      public bool strVersion;
      public bool vecHosts;
      public bool strName;
      public bool strLicense;
    }

    public RPC.CMN.RpcHeader Header
    {
      get
      {
        return _header;
      }
      set
      {
        __isset.header = true;
        this._header = value;
      }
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

    /// <summary>
    /// As a value type IPort has no null to test, so its flag alone decides whether it is written:
    /// an assigned 0 is still sent, while a never-assigned port sends nothing even though the
    /// getter also returns 0.
    /// </summary>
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

    public string StrUuid
    {
      get
      {
        return _strUuid;
      }
      set
      {
        __isset.strUuid = true;
        this._strUuid = value;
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

    /// <summary>
    /// An unassigned flag and an assigned false both read back as false here, but only the assigned
    /// one is put on the wire and shown by ToString.
    /// </summary>
    public bool BIsVCenter
    {
      get
      {
        return _bIsVCenter;
      }
      set
      {
        __isset.bIsVCenter = true;
        this._bIsVCenter = value;
      }
    }

    public string StrVersion
    {
      get
      {
        return _strVersion;
      }
      set
      {
        __isset.strVersion = true;
        this._strVersion = value;
      }
    }

    /// <summary>
    /// Assigning a list replaces the reference rather than copying elements; later changes to that
    /// list by the caller show up in what Write sends.
    /// </summary>
    public List<VMHost> VecHosts
    {
      get
      {
        return _vecHosts;
      }
      set
      {
        __isset.vecHosts = true;
        this._vecHosts = value;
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

    public string StrLicense
    {
      get
      {
        return _strLicense;
      }
      set
      {
        __isset.strLicense = true;
        this._strLicense = value;
      }
    }

    /// <summary>
    /// Fills this instance from the protocol by reading field headers until the stop marker. It
    /// does not reset existing values first, so fields absent from the input keep whatever this
    /// object already held, along with their flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Paired with DecrementRecursionDepth in the finally block, so the protocol's nesting count
      // stays balanced even when a nested Read throws; each struct level (center, then header or
      // host, then the host's children) adds one.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          // A Stop type ends the struct; Write emits one after its last field, and that is what
          // ends this loop.
          if (field.Type == TType.Stop) { 
            break;
          }
          // Dispatch is on the numeric ID, not the name, and these IDs must match the ones Write
          // uses. Example: ID 3 with type I32 lands in IPort, while ID 3 arriving as a String is
          // skipped whole and IPort keeps its earlier value and flag.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                // A new RpcHeader is made for each occurrence, so a header already present is
                // replaced rather than merged.
                Header = new RPC.CMN.RpcHeader();
                Header.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrIP = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                IPort = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                StrUuid = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                StrUserName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                StrPassword = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Bool) {
                BIsVCenter = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.String) {
                StrVersion = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.List) {
                {
                  // The list is created before its header is read, so an incoming list of zero
                  // elements still leaves VecHosts non-null, empty and flagged.
                  VecHosts = new List<VMHost>();
                  // The list header supplies the element count, and exactly that many VMHost
                  // structs are then read in order; each element's Read consumes up to its own
                  // stop marker, leaving the stream at the next element.
                  TList _list38 = iprot.ReadListBegin();
                  for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
                  {
                    VMHost _elem40 = new VMHost();
                    _elem40.Read(iprot);
                    VecHosts.Add(_elem40);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.String) {
                StrName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.String) {
                StrLicense = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Unknown IDs are skipped according to their wire type, which consumes the whole
              // value including any nested structs or lists, so input carrying extra fields still
              // parses.
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called after every field, whether it was read or skipped, to keep the protocol's field
          // framing in step.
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
    /// Emits fields in ID order 1 to 11, then a stop marker. A reference-typed field is sent only
    /// when its flag is set and its value is non-null; the int and bool fields need only their
    /// flag.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      // Balanced by the finally block below, mirroring Read, so a failure while writing a nested
      // host does not leave the depth count raised.
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMCenter");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every field; each block overwrites Name, Type and ID before
        // WriteFieldBegin, so a new block must set all three.
        TField field = new TField();
        if (Header != null && __isset.header) {
          field.Name = "header";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // The header writes itself as a nested struct between this field's begin and end calls.
          Header.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (StrIP != null && __isset.strIP) {
          field.Name = "strIP";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrIP);
          oprot.WriteFieldEnd();
        }
        if (__isset.iPort) {
          field.Name = "iPort";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IPort);
          oprot.WriteFieldEnd();
        }
        if (StrUuid != null && __isset.strUuid) {
          field.Name = "strUuid";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUuid);
          oprot.WriteFieldEnd();
        }
        if (StrUserName != null && __isset.strUserName) {
          field.Name = "strUserName";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUserName);
          oprot.WriteFieldEnd();
        }
        if (StrPassword != null && __isset.strPassword) {
          field.Name = "strPassword";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrPassword);
          oprot.WriteFieldEnd();
        }
        if (__isset.bIsVCenter) {
          field.Name = "bIsVCenter";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(BIsVCenter);
          oprot.WriteFieldEnd();
        }
        if (StrVersion != null && __isset.strVersion) {
          field.Name = "strVersion";
          field.Type = TType.String;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrVersion);
          oprot.WriteFieldEnd();
        }
        if (VecHosts != null && __isset.vecHosts) {
          field.Name = "vecHosts";
          field.Type = TType.List;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          {
            // The list header declares Struct elements and the count taken here; the loop must
            // then write exactly that many, so the list must not change while Write runs and its
            // elements must be non-null.
            oprot.WriteListBegin(new TList(TType.Struct, VecHosts.Count));
            foreach (VMHost _iter41 in VecHosts)
            {
              _iter41.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (StrName != null && __isset.strName) {
          field.Name = "strName";
          field.Type = TType.String;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrName);
          oprot.WriteFieldEnd();
        }
        if (StrLicense != null && __isset.strLicense) {
          field.Name = "strLicense";
          field.Type = TType.String;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrLicense);
          oprot.WriteFieldEnd();
        }
        // Ends the field sequence; Read's loop stops on it.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds a one-line summary of only the fields Write would send, under the same flag and null
    /// tests. Example: with only IPort = 0 and StrName = "a" assigned, the result is
    /// "VMCenter(IPort: 0, StrName: a)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMCenter(");
      // Suppresses the separator before the first printed field, so no leading comma appears
      // whatever subset is set.
      bool __first = true;
      if (Header != null && __isset.header) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Header: ");
        // The outer test already ensured Header is non-null, so the nested struct's own ToString
        // output is appended.
        __sb.Append(Header== null ? "<null>" : Header.ToString());
      }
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
      if (StrUuid != null && __isset.strUuid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUuid: ");
        __sb.Append(StrUuid);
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
      if (__isset.bIsVCenter) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BIsVCenter: ");
        // A bool appends as "True" or "False".
        __sb.Append(BIsVCenter);
      }
      if (StrVersion != null && __isset.strVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrVersion: ");
        __sb.Append(StrVersion);
      }
      if (VecHosts != null && __isset.vecHosts) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VecHosts: ");
        // Appending a List uses its default ToString, which gives the list's type name rather than
        // the hosts' contents.
        __sb.Append(VecHosts);
      }
      if (StrName != null && __isset.strName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrName: ");
        __sb.Append(StrName);
      }
      if (StrLicense != null && __isset.strLicense) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrLicense: ");
        __sb.Append(StrLicense);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Flat record with three strings at IDs 1 to 3, an int IChannel at ID 4, and two longs,
  /// LlSizeAlloc and LlSizeReal, at IDs 5 and 6. It has no nested structs, so its Read and Write
  /// add only one level to the protocol's depth count.
  /// </summary>
  [Serializable]
  public class VMDisk : TBase
  {
    private string _strUuid;
    private string _strName;
    private string _strStoragePath;
    private int _iChannel;
    private long _llSizeAlloc;
    private long _llSizeReal;

    /// <summary>
    /// Same scheme as VMCenter: setters raise these flags and nothing clears them. Three of the six
    /// guard value types, so for those the flag alone decides whether Write sends the value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strUuid;
      public bool strName;
      public bool strStoragePath;
      public bool iChannel;
      public bool llSizeAlloc;
      public bool llSizeReal;
    }

    public string StrUuid
    {
      get
      {
        return _strUuid;
      }
      set
      {
        __isset.strUuid = true;
        this._strUuid = value;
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

    public string StrStoragePath
    {
      get
      {
        return _strStoragePath;
      }
      set
      {
        __isset.strStoragePath = true;
        this._strStoragePath = value;
      }
    }

    public int IChannel
    {
      get
      {
        return _iChannel;
      }
      set
      {
        __isset.iChannel = true;
        this._iChannel = value;
      }
    }

    /// <summary>
    /// Zero is a real value here: assigning 0 sets the flag and the field is then written and
    /// printed.
    /// </summary>
    public long LlSizeAlloc
    {
      get
      {
        return _llSizeAlloc;
      }
      set
      {
        __isset.llSizeAlloc = true;
        this._llSizeAlloc = value;
      }
    }

    public long LlSizeReal
    {
      get
      {
        return _llSizeReal;
      }
      set
      {
        __isset.llSizeReal = true;
        this._llSizeReal = value;
      }
    }

    /// <summary>
    /// Same loop as VMCenter.Read over six IDs; nothing here nests, so each case reads a primitive
    /// straight into its property, raising the matching flag.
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
                StrUuid = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                StrStoragePath = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                IChannel = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              // Only an I64 wire type is accepted; a value sent as I32 under ID 5 is skipped
              // rather than widened, and LlSizeAlloc keeps its earlier value.
              if (field.Type == TType.I64) {
                LlSizeAlloc = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              // The same exact-type rule applies to ID 6 and LlSizeReal.
              if (field.Type == TType.I64) {
                LlSizeReal = iprot.ReadI64();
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
    /// Writes IDs 1 to 6 in order, then the stop marker. The strings need a set flag and a non-null
    /// value; IChannel and both sizes go out whenever their flags are set.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMDisk");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (StrUuid != null && __isset.strUuid) {
          field.Name = "strUuid";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUuid);
          oprot.WriteFieldEnd();
        }
        if (StrName != null && __isset.strName) {
          field.Name = "strName";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrName);
          oprot.WriteFieldEnd();
        }
        if (StrStoragePath != null && __isset.strStoragePath) {
          field.Name = "strStoragePath";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrStoragePath);
          oprot.WriteFieldEnd();
        }
        if (__isset.iChannel) {
          field.Name = "iChannel";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IChannel);
          oprot.WriteFieldEnd();
        }
        // Written with WriteI64 to match the I64 check in Read; a different type here would make
        // the receiving side skip the value.
        if (__isset.llSizeAlloc) {
          field.Name = "llSizeAlloc";
          field.Type = TType.I64;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(LlSizeAlloc);
          oprot.WriteFieldEnd();
        }
        if (__isset.llSizeReal) {
          field.Name = "llSizeReal";
          field.Type = TType.I64;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(LlSizeReal);
          oprot.WriteFieldEnd();
        }
        // Without this marker a reader's field loop would run into whatever bytes follow the
        // struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists only flagged, non-null fields in ID order. Example: with StrName = "d1" and LlSizeReal
    /// = 0 assigned, the result is "VMDisk(StrName: d1, LlSizeReal: 0)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMDisk(");
      bool __first = true;
      if (StrUuid != null && __isset.strUuid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUuid: ");
        __sb.Append(StrUuid);
      }
      if (StrName != null && __isset.strName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrName: ");
        __sb.Append(StrName);
      }
      if (StrStoragePath != null && __isset.strStoragePath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrStoragePath: ");
        __sb.Append(StrStoragePath);
      }
      if (__isset.iChannel) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IChannel: ");
        __sb.Append(IChannel);
      }
      if (__isset.llSizeAlloc) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LlSizeAlloc: ");
        __sb.Append(LlSizeAlloc);
      }
      if (__isset.llSizeReal) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LlSizeReal: ");
        __sb.Append(LlSizeReal);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Middle level of the nesting: it appears in VMCenter's field 9 and holds two lists of its own,
  /// VMMachine entries at ID 8 and VMHostStroage entries at ID 9. Its strings sit at IDs 1 to 3 and
  /// 5 to 7, with IDeviceType as the only int at ID 4.
  /// </summary>
  [Serializable]
  public class VMHost : TBase
  {
    private string _strUuid;
    private string _strName;
    private string _strIP;
    private int _iDeviceType;
    private string _strVersion;
    private string _strVersionDisplay;
    private string _strLicense;
    /// <summary>
    /// Replaced by a new list whenever Read meets field 8; elements are read one per count in the
    /// list header.
    /// </summary>
    private List<VMMachine> _vecMachines;
    private List<VMHostStroage> _vecStorages;

    /// <summary>
    /// Flags for the nine fields; IDeviceType is the only one not also guarded by a null check in
    /// Write and ToString.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strUuid;
      public bool strName;
      public bool strIP;
      public bool iDeviceType;
      public bool strVersion;
      public bool strVersionDisplay;
      public bool strLicense;
      public bool vecMachines;
      public bool vecStorages;
    }

    public string StrUuid
    {
      get
      {
        return _strUuid;
      }
      set
      {
        __isset.strUuid = true;
        this._strUuid = value;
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

    /// <summary>
    /// An assigned 0 is written; only a never-assigned value is left out.
    /// </summary>
    public int IDeviceType
    {
      get
      {
        return _iDeviceType;
      }
      set
      {
        __isset.iDeviceType = true;
        this._iDeviceType = value;
      }
    }

    public string StrVersion
    {
      get
      {
        return _strVersion;
      }
      set
      {
        __isset.strVersion = true;
        this._strVersion = value;
      }
    }

    public string StrVersionDisplay
    {
      get
      {
        return _strVersionDisplay;
      }
      set
      {
        __isset.strVersionDisplay = true;
        this._strVersionDisplay = value;
      }
    }

    public string StrLicense
    {
      get
      {
        return _strLicense;
      }
      set
      {
        __isset.strLicense = true;
        this._strLicense = value;
      }
    }

    /// <summary>
    /// Returns the live list, so callers that add machines through the getter change what the next
    /// Write sends.
    /// </summary>
    public List<VMMachine> VecMachines
    {
      get
      {
        return _vecMachines;
      }
      set
      {
        __isset.vecMachines = true;
        this._vecMachines = value;
      }
    }

    public List<VMHostStroage> VecStorages
    {
      get
      {
        return _vecStorages;
      }
      set
      {
        __isset.vecStorages = true;
        this._vecStorages = value;
      }
    }

    /// <summary>
    /// Same field loop as the other Read methods, but cases 8 and 9 each read a list of structs, so
    /// the depth count rises one level for the host and another inside each element's Read.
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
                StrUuid = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                StrIP = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                IDeviceType = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                StrVersion = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                StrVersionDisplay = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.String) {
                StrLicense = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.List) {
                {
                  // A new list is built on every occurrence of field 8, so reading into an
                  // already-filled host replaces its earlier machines instead of appending.
                  VecMachines = new List<VMMachine>();
                  TList _list26 = iprot.ReadListBegin();
                  for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
                  {
                    VMMachine _elem28 = new VMMachine();
                    // Each element is a fresh instance that reads itself up to its own stop marker
                    // before being added, leaving the stream at the next element or at the list
                    // end.
                    _elem28.Read(iprot);
                    VecMachines.Add(_elem28);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.List) {
                {
                  // Field 9 follows the same pattern with VMHostStroage: an empty incoming list
                  // still yields a non-null, flagged VecStorages.
                  VecStorages = new List<VMHostStroage>();
                  TList _list29 = iprot.ReadListBegin();
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    VMHostStroage _elem31 = new VMHostStroage();
                    _elem31.Read(iprot);
                    VecStorages.Add(_elem31);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Skipping by type lets a host carrying unknown extra fields, even nested lists,
              // still parse.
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
    /// Writes IDs 1 to 9 in order, then the stop marker. The two lists go out back to back, each
    /// with its own header and end, and each element writes itself as a full nested struct.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMHost");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (StrUuid != null && __isset.strUuid) {
          field.Name = "strUuid";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUuid);
          oprot.WriteFieldEnd();
        }
        if (StrName != null && __isset.strName) {
          field.Name = "strName";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrName);
          oprot.WriteFieldEnd();
        }
        if (StrIP != null && __isset.strIP) {
          field.Name = "strIP";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrIP);
          oprot.WriteFieldEnd();
        }
        if (__isset.iDeviceType) {
          field.Name = "iDeviceType";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IDeviceType);
          oprot.WriteFieldEnd();
        }
        if (StrVersion != null && __isset.strVersion) {
          field.Name = "strVersion";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrVersion);
          oprot.WriteFieldEnd();
        }
        if (StrVersionDisplay != null && __isset.strVersionDisplay) {
          field.Name = "strVersionDisplay";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrVersionDisplay);
          oprot.WriteFieldEnd();
        }
        if (StrLicense != null && __isset.strLicense) {
          field.Name = "strLicense";
          field.Type = TType.String;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrLicense);
          oprot.WriteFieldEnd();
        }
        if (VecMachines != null && __isset.vecMachines) {
          field.Name = "vecMachines";
          field.Type = TType.List;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          {
            // The count written here must equal the number of elements the loop then writes, so
            // VecMachines must not change during Write.
            oprot.WriteListBegin(new TList(TType.Struct, VecMachines.Count));
            foreach (VMMachine _iter32 in VecMachines)
            {
              _iter32.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (VecStorages != null && __isset.vecStorages) {
          field.Name = "vecStorages";
          field.Type = TType.List;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          {
            // The same count rule holds for VecStorages; the reading side uses this count to know
            // how many VMHostStroage structs follow.
            oprot.WriteListBegin(new TList(TType.Struct, VecStorages.Count));
            foreach (VMHostStroage _iter33 in VecStorages)
            {
              _iter33.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Closes the host's field sequence; when the host sits inside a VMCenter list, the
        // center's reader then moves to the next host or to the list end.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Same pattern as the other ToString methods: only flagged, non-null fields appear,
    /// comma-separated in ID order. Example: with StrName = "h" and IDeviceType = 2 assigned, the
    /// result is "VMHost(StrName: h, IDeviceType: 2)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMHost(");
      bool __first = true;
      if (StrUuid != null && __isset.strUuid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUuid: ");
        __sb.Append(StrUuid);
      }
      if (StrName != null && __isset.strName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrName: ");
        __sb.Append(StrName);
      }
      if (StrIP != null && __isset.strIP) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrIP: ");
        __sb.Append(StrIP);
      }
      if (__isset.iDeviceType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IDeviceType: ");
        __sb.Append(IDeviceType);
      }
      if (StrVersion != null && __isset.strVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrVersion: ");
        __sb.Append(StrVersion);
      }
      if (StrVersionDisplay != null && __isset.strVersionDisplay) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrVersionDisplay: ");
        __sb.Append(StrVersionDisplay);
      }
      if (StrLicense != null && __isset.strLicense) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrLicense: ");
        __sb.Append(StrLicense);
      }
      if (VecMachines != null && __isset.vecMachines) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VecMachines: ");
        // As with VMCenter's host list, appending the List shows its type name, not the machines
        // it holds.
        __sb.Append(VecMachines);
      }
      if (VecStorages != null && __isset.vecStorages) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VecStorages: ");
        // Same for VecStorages: the output shows that a storage list is present but not its
        // elements.
        __sb.Append(VecStorages);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
