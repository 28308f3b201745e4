/*
 * Holds nine Thrift record types that describe virtual machines, host storage, backup targets, and
 * the parameters and results of backup and restore runs. Each type keeps its values in private
 * fields and records in a public Isset struct which of them count as present. Every property
 * setter raises that flag. Read fills an instance from a TProtocol field by field. Write sends
 * only the flagged fields, and ToString prints the same selection. Types that contain other types
 * or lists of them nest their Read and Write calls on the same protocol. That nesting is why every
 * Read and Write raises and lowers the protocol's recursion depth.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace RPC.VM
{
  /// <summary>
  /// Record for one virtual machine; IMemorySize is in the unit the host reports.
  /// </summary>
  [Serializable]
  public class VMMachine : TBase
  {
    /// <summary>
    /// The backing fields hold only values. Presence on the wire is tracked separately in __isset,
    /// so a default 0 or null here does not by itself mean the field is absent, and a flagged 0 is
    /// still sent.
    /// </summary>
    private string _strUuid;
    private string _strName;
    private string _strNameFriendly;
    private string _strNameOS;
    private int _iCpuCore;
    /// <summary>
    /// The three 64-bit counters use field IDs 6 to 8 and always go over the wire as I64. No shown
    /// code converts units or checks that the allocated and real sizes relate in any way.
    /// </summary>
    private long _iMemorySize;
    private long _llSizeAlloc;
    private long _llSizeReal;
    /// <summary>
    /// The setter stores the caller's list object itself. Disks added to that list after assignment
    /// are therefore included by the next Write. Read never appends to an existing list; it builds
    /// a fresh one.
    /// </summary>
    private List<VMDisk> _vecDisks;

    /// <summary>
    /// __isset is a public mutable field. Clearing a flag by hand makes Write and ToString drop
    /// that field while its value stays stored. Raising a flag by hand for a numeric field sends
    /// whatever the field holds, which is 0 if it was never assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strUuid;
      public bool strName;
      public bool strNameFriendly;
      public bool strNameOS;
      public bool iCpuCore;
      public bool iMemorySize;
      public bool llSizeAlloc;
      public bool llSizeReal;
      public bool vecDisks;
    }

    /// <summary>
    /// Every setter raises its flag before storing. Assigning null to a string property still
    /// raises the flag, but Write and ToString also test for null, so such a field stays out of the
    /// output.
    /// </summary>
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

    public string StrNameFriendly
    {
      get
      {
        return _strNameFriendly;
      }
      set
      {
        __isset.strNameFriendly = true;
        this._strNameFriendly = value;
      }
    }

    public string StrNameOS
    {
      get
      {
        return _strNameOS;
      }
      set
      {
        __isset.strNameOS = true;
        this._strNameOS = value;
      }
    }

    /// <summary>
    /// For value-typed properties the flag is the only presence test. Setting ICpuCore to 0 sends a
    /// 0 under ID 5, while never setting it sends nothing at all.
    /// </summary>
    public int ICpuCore
    {
      get
      {
        return _iCpuCore;
      }
      set
      {
        __isset.iCpuCore = true;
        this._iCpuCore = value;
      }
    }

    public long IMemorySize
    {
      get
      {
        return _iMemorySize;
      }
      set
      {
        __isset.iMemorySize = true;
        this._iMemorySize = value;
      }
    }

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
    /// Assigning null raises the flag but still leaves ID 9 out of Write. Assigning an empty list
    /// raises the flag and sends a list header with count 0.
    /// </summary>
    public List<VMDisk> VecDisks
    {
      get
      {
        return _vecDisks;
      }
      set
      {
        __isset.vecDisks = true;
        this._vecDisks = value;
      }
    }

    /// <summary>
    /// Reads field headers until the Stop marker and dispatches on the field ID. A value is taken
    /// only when its wire type matches the expected one. Fields missing from the stream keep
    /// whatever this instance held before, so reading into a reused object merges the new data over
    /// the old rather than replacing it.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Raising the depth first means the nested VMDisk reads below count one level deeper toward
      // the protocol's nesting limit. The finally block lowers the depth again even if a read
      // throws, so the counter stays balanced for the caller.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Each pass consumes one field header. Leaving the loop requires the Stop marker;
          // otherwise only an exception from the protocol ends it.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // These IDs, not the property names, are the wire contract. Renaming a property changes
          // nothing on the wire, but changing an ID here without changing the sender breaks the
          // mapping.
          switch (field.ID)
          {
            case 1:
              // The type guard keeps the stream aligned. If a peer sends ID 1 as an I32, the value
              // is skipped whole, and StrUuid and its flag are left exactly as they were.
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
                StrNameFriendly = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                StrNameOS = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                ICpuCore = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I64) {
                IMemorySize = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.I64) {
                LlSizeAlloc = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.I64) {
                LlSizeReal = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.List) {
                {
                  // A new list is created every time ID 9 arrives, so a duplicate field replaces
                  // the earlier list instead of extending it. The count in the list header drives
                  // the loop: a header of 3 means three VMDisk reads, and 0 yields an empty list
                  // with the flag raised.
                  VecDisks = new List<VMDisk>();
                  TList _list21 = iprot.ReadListBegin();
                  for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
                  {
                    VMDisk _elem23 = new VMDisk();
                    // Each element reads its own field sequence up to its own Stop on the same
                    // protocol, one recursion level deeper than this record.
                    _elem23.Read(iprot);
                    VecDisks.Add(_elem23);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // An ID this type does not know, such as 10 from a peer with a larger field set, is
            // skipped together with any nested content, so older readers still parse the known
            // fields.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // ReadFieldEnd follows every field, including skipped and unknown ones, so each
          // ReadFieldBegin is paired for protocols that track field framing.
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
    /// Writes fields in ascending ID order, 1 through 9, and then a Stop marker. Strings and lists
    /// need both a raised flag and a non-null value; numbers need only the flag. For example, with
    /// only StrName "a" and ICpuCore 2 set, the output is field 2 as a string, field 5 as an I32,
    /// then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMMachine");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field. Each block therefore sets Name, Type and
        // ID before WriteFieldBegin; leaving one out would carry over the previous field's value.
        TField field = new TField();
        // The null test comes first, so a string that was flagged and then set to null is simply
        // omitted rather than written as an empty value.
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
        if (StrNameFriendly != null && __isset.strNameFriendly) {
          field.Name = "strNameFriendly";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrNameFriendly);
          oprot.WriteFieldEnd();
        }
        if (StrNameOS != null && __isset.strNameOS) {
          field.Name = "strNameOS";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrNameOS);
          oprot.WriteFieldEnd();
        }
        // Numeric fields test only the flag, because their backing fields cannot be null.
        if (__isset.iCpuCore) {
          field.Name = "iCpuCore";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ICpuCore);
          oprot.WriteFieldEnd();
        }
        if (__isset.iMemorySize) {
          field.Name = "iMemorySize";
          field.Type = TType.I64;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(IMemorySize);
          oprot.WriteFieldEnd();
        }
        if (__isset.llSizeAlloc) {
          field.Name = "llSizeAlloc";
          field.Type = TType.I64;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(LlSizeAlloc);
          oprot.WriteFieldEnd();
        }
        if (__isset.llSizeReal) {
          field.Name = "llSizeReal";
          field.Type = TType.I64;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(LlSizeReal);
          oprot.WriteFieldEnd();
        }
        if (VecDisks != null && __isset.vecDisks) {
          field.Name = "vecDisks";
          field.Type = TType.List;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          {
            // The list header announces the element type Struct and the count taken before the
            // loop. The loop must then write exactly that many elements, so the list must not
            // change while Write runs.
            oprot.WriteListBegin(new TList(TType.Struct, VecDisks.Count));
            foreach (VMDisk _iter24 in VecDisks)
            {
              // Each disk writes its own fields and Stop marker inside this list, one recursion
              // level deeper.
              _iter24.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Stop is written unconditionally. An instance with no flagged fields serializes as a bare
        // Stop marker, which the reader's loop ends on immediately.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds the text from the same presence tests Write uses, so it shows what would be sent. The
    /// __first flag puts the separator only between entries: with only ICpuCore 4 and IMemorySize 8
    /// set, the result is "VMMachine(ICpuCore: 4, IMemorySize: 8)". An empty instance gives
    /// "VMMachine()".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMMachine(");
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
      if (StrNameFriendly != null && __isset.strNameFriendly) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrNameFriendly: ");
        __sb.Append(StrNameFriendly);
      }
      if (StrNameOS != null && __isset.strNameOS) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrNameOS: ");
        __sb.Append(StrNameOS);
      }
      if (__isset.iCpuCore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ICpuCore: ");
        __sb.Append(ICpuCore);
      }
      if (__isset.iMemorySize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IMemorySize: ");
        __sb.Append(IMemorySize);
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
      if (VecDisks != null && __isset.vecDisks) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VecDisks: ");
        // StringBuilder.Append with a List calls List.ToString, which yields the list's type name,
        // so the individual disks do not appear in this text.
        __sb.Append(VecDisks);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Record for one storage of a host, sizes as the host reports them.
  /// </summary>
  [Serializable]
  public class VMHostStroage : TBase
  {
    /// <summary>
    /// Four fields map to IDs 1 to 4: two strings and two 64-bit sizes.
    /// </summary>
    private string _strName;
    private string _strPath;
    private long _llSizeTotal;
    private long _llSizeUsed;

    /// <summary>
    /// As in the other records, a value counts as sent only when its flag here is raised, and the
    /// setters are the only code shown that raise it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strName;
      public bool strPath;
      public bool llSizeTotal;
      public bool llSizeUsed;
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

    public string StrPath
    {
      get
      {
        return _strPath;
      }
      set
      {
        __isset.strPath = true;
        this._strPath = value;
      }
    }

    /// <summary>
    /// The total and used sizes are stored exactly as set or received. Nothing checks that used
    /// stays within total or that either is non-negative.
    /// </summary>
    public long LlSizeTotal
    {
      get
      {
        return _llSizeTotal;
      }
      set
      {
        __isset.llSizeTotal = true;
        this._llSizeTotal = value;
      }
    }

    public long LlSizeUsed
    {
      get
      {
        return _llSizeUsed;
      }
      set
      {
        __isset.llSizeUsed = true;
        this._llSizeUsed = value;
      }
    }

    /// <summary>
    /// Reads a flat record with no nested structs or lists. Each known ID is accepted only with its
    /// expected wire type, and everything else is skipped. Fields that do not arrive keep their
    /// earlier values and flags.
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
                StrName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrPath = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              // A size sent as any type other than I64, even an I32, is skipped rather than
              // widened, leaving LlSizeTotal unset on a fresh instance.
              if (field.Type == TType.I64) {
                LlSizeTotal = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I64) {
                LlSizeUsed = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Pairs the ReadFieldBegin above for every field, whether it was read or skipped.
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
    /// Writes IDs 1 to 4 in order and then Stop. For example, with StrPath set and LlSizeUsed set
    /// to 0, the output is field 2 as a string, field 4 as an I64 holding 0, then Stop; name and
    /// total are omitted.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMHostStroage");
        oprot.WriteStructBegin(struc);
        // The single TField is overwritten per block, so every block assigns all three of its
        // members.
        TField field = new TField();
        if (StrName != null && __isset.strName) {
          field.Name = "strName";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrName);
          oprot.WriteFieldEnd();
        }
        if (StrPath != null && __isset.strPath) {
          field.Name = "strPath";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrPath);
          oprot.WriteFieldEnd();
        }
        if (__isset.llSizeTotal) {
          field.Name = "llSizeTotal";
          field.Type = TType.I64;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(LlSizeTotal);
          oprot.WriteFieldEnd();
        }
        if (__isset.llSizeUsed) {
          field.Name = "llSizeUsed";
          field.Type = TType.I64;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(LlSizeUsed);
          oprot.WriteFieldEnd();
        }
        // Stop is always written, even when no field qualified.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists the same fields Write would send, separated by commas after the first. With StrName
    /// "d" and LlSizeTotal 100 set, the text is "VMHostStroage(StrName: d, LlSizeTotal: 100)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMHostStroage(");
      bool __first = true;
      if (StrName != null && __isset.strName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrName: ");
        __sb.Append(StrName);
      }
      if (StrPath != null && __isset.strPath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrPath: ");
        __sb.Append(StrPath);
      }
      if (__isset.llSizeTotal) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LlSizeTotal: ");
        __sb.Append(LlSizeTotal);
      }
      if (__isset.llSizeUsed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LlSizeUsed: ");
        __sb.Append(LlSizeUsed);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Where backups are kept: ITargetType is an emStorageType, StrUriPath the folder.
  /// </summary>
  [Serializable]
  public class VMBackupStorage : TBase
  {
    /// <summary>
    /// The target type is a raw int sent as I32 under ID 1. Read stores any received value without
    /// a range check, so values outside the expected set reach callers unchanged.
    /// </summary>
    private int _iTargetType;
    private string _strUriPath;
    private string _strUserName;
    /// <summary>
    /// User name and password are plain strings under IDs 3 and 4, sent whenever flagged and
    /// non-null.
    /// </summary>
    private string _strPassword;

    /// <summary>
    /// Only the setters raise these flags. An object built with an object initializer that sets
    /// just StrUriPath will send only field 2.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool iTargetType;
      public bool strUriPath;
      public bool strUserName;
      public bool strPassword;
    }

    public int ITargetType
    {
      get
      {
        return _iTargetType;
      }
      set
      {
        __isset.iTargetType = true;
        this._iTargetType = value;
      }
    }

    public string StrUriPath
    {
      get
      {
        return _strUriPath;
      }
      set
      {
        __isset.strUriPath = true;
        this._strUriPath = value;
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
    /// Reads up to four fields in any order until Stop. Each is taken only with its expected type:
    /// I32 for ID 1 and strings for IDs 2 to 4. Mismatches and unknown IDs are skipped so the
    /// stream stays aligned. When this record is nested in VMBackupExecParam or
    /// VMRestoreMachineExecItem, this method runs one recursion level below its container.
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
              // A type mismatch here leaves ITargetType at its previous value and its flag
              // unchanged, so a fresh instance still reports the field as not present.
              if (field.Type == TType.I32) {
                ITargetType = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrUriPath = iprot.ReadString();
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
    /// Writes the target type first when flagged, then the three strings in ID order, each only
    /// when flagged and non-null, and then Stop. Containers call this between their own field begin
    /// and end markers, so the Stop written here closes only this nested struct.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMBackupStorage");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The int is written whenever its flag is raised, including the value 0.
        if (__isset.iTargetType) {
          field.Name = "iTargetType";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ITargetType);
          oprot.WriteFieldEnd();
        }
        if (StrUriPath != null && __isset.strUriPath) {
          field.Name = "strUriPath";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrUriPath);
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
        // Terminates this struct's field list. A containing record continues writing its own later
        // fields after this returns.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Produces the same selection as Write, in ID order, with ", " between entries. With
    /// ITargetType 1 and StrUriPath set, the text begins "VMBackupStorage(ITargetType: 1,
    /// StrUriPath: ".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMBackupStorage(");
      bool __first = true;
      if (__isset.iTargetType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ITargetType: ");
        __sb.Append(ITargetType);
      }
      if (StrUriPath != null && __isset.strUriPath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUriPath: ");
        __sb.Append(StrUriPath);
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// One machine to back up; BackupMode is a VmBackupModels value.
  /// </summary>
  [Serializable]
  public class VMBackupMachineExecItem : TBase
  {
    private string _strUuid;
    private string _strVCenterIP;
    private string _strVCenterUserName;
    private string _strVCenterPassword;
    /// <summary>
    /// The backup mode is a raw int sent as I32 under ID 5. No shown code limits it to particular
    /// values.
    /// </summary>
    private int _backupMode;
    private string _strBackupFolder;

    /// <summary>
    /// Six flags map one to one onto field IDs 1 to 6, in declaration order.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strUuid;
      public bool strVCenterIP;
      public bool strVCenterUserName;
      public bool strVCenterPassword;
      public bool backupMode;
      public bool strBackupFolder;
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

    public string StrVCenterIP
    {
      get
      {
        return _strVCenterIP;
      }
      set
      {
        __isset.strVCenterIP = true;
        this._strVCenterIP = value;
      }
    }

    public string StrVCenterUserName
    {
      get
      {
        return _strVCenterUserName;
      }
      set
      {
        __isset.strVCenterUserName = true;
        this._strVCenterUserName = value;
      }
    }

    public string StrVCenterPassword
    {
      get
      {
        return _strVCenterPassword;
      }
      set
      {
        __isset.strVCenterPassword = true;
        this._strVCenterPassword = value;
      }
    }

    public int BackupMode
    {
      get
      {
        return _backupMode;
      }
      set
      {
        __isset.backupMode = true;
        this._backupMode = value;
      }
    }

    public string StrBackupFolder
    {
      get
      {
        return _strBackupFolder;
      }
      set
      {
        __isset.strBackupFolder = true;
        this._strBackupFolder = value;
      }
    }

    /// <summary>
    /// Reads fields 1 to 6 in whatever order they arrive until Stop. Five are strings and ID 5 is
    /// an I32. Each is checked against its expected type and skipped on mismatch. Fields that do
    /// not arrive keep their prior values. When this record sits in the BackupVMs list of
    /// VMBackupExecParam, each call runs one level deeper than the list's owner.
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
                StrVCenterIP = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                StrVCenterUserName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                StrVCenterPassword = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                // Storing through the property raises the flag, so a BackupMode of 0 that arrives
                // on the wire will be written back out by Write.
                BackupMode = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                StrBackupFolder = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are consumed entirely by Skip, including any nested structs or lists,
            // before the loop reads the next header.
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
    /// Emits the flagged and non-null strings and the flagged mode, in ascending ID order 1 to 6,
    /// and then Stop. For example, with StrUuid and BackupMode 2 set, the output is field 1 as a
    /// string, field 5 as an I32 holding 2, then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMBackupMachineExecItem");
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
        if (StrVCenterIP != null && __isset.strVCenterIP) {
          field.Name = "strVCenterIP";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrVCenterIP);
          oprot.WriteFieldEnd();
        }
        if (StrVCenterUserName != null && __isset.strVCenterUserName) {
          field.Name = "strVCenterUserName";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrVCenterUserName);
          oprot.WriteFieldEnd();
        }
        if (StrVCenterPassword != null && __isset.strVCenterPassword) {
          field.Name = "strVCenterPassword";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrVCenterPassword);
          oprot.WriteFieldEnd();
        }
        if (__isset.backupMode) {
          field.Name = "backupMode";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(BackupMode);
          oprot.WriteFieldEnd();
        }
        if (StrBackupFolder != null && __isset.strBackupFolder) {
          field.Name = "strBackupFolder";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrBackupFolder);
          oprot.WriteFieldEnd();
        }
        // Closes this item's struct. In a list each item carries its own Stop, which is how the
        // reader tells where one element ends.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Shows the same fields Write would send, separated by commas after the first. An item with
    /// only BackupMode 1 set prints "VMBackupMachineExecItem(BackupMode: 1)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMBackupMachineExecItem(");
      bool __first = true;
      if (StrUuid != null && __isset.strUuid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrUuid: ");
        __sb.Append(StrUuid);
      }
      if (StrVCenterIP != null && __isset.strVCenterIP) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrVCenterIP: ");
        __sb.Append(StrVCenterIP);
      }
      if (StrVCenterUserName != null && __isset.strVCenterUserName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrVCenterUserName: ");
        __sb.Append(StrVCenterUserName);
      }
      if (StrVCenterPassword != null && __isset.strVCenterPassword) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrVCenterPassword: ");
        __sb.Append(StrVCenterPassword);
      }
      if (__isset.backupMode) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackupMode: ");
        __sb.Append(BackupMode);
      }
      if (StrBackupFolder != null && __isset.strBackupFolder) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrBackupFolder: ");
        __sb.Append(StrBackupFolder);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Parameters of BackupExec: the backup time, the storage and the machines.
  /// </summary>
  [Serializable]
  public class VMBackupExecParam : TBase
  {
    /// <summary>
    /// The time arrives in two forms, an I64 under ID 1 and a string under ID 2. They are stored
    /// and sent independently; nothing here keeps one consistent with the other.
    /// </summary>
    private long _iBackuptime;
    private string _strBackuptime;
    /// <summary>
    /// The storage is held by reference. Write serializes whatever the referenced VMBackupStorage
    /// holds at the time of the call.
    /// </summary>
    private VMBackupStorage _backupStorage;
    /// <summary>
    /// The machine list is held by reference, like VecDisks in VMMachine. Read replaces it with a
    /// fresh list rather than appending.
    /// </summary>
    private List<VMBackupMachineExecItem> _backupVMs;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool iBackuptime;
      public bool strBackuptime;
      public bool backupStorage;
      public bool backupVMs;
    }

    public long IBackuptime
    {
      get
      {
        return _iBackuptime;
      }
      set
      {
        __isset.iBackuptime = true;
        this._iBackuptime = value;
      }
    }

    public string StrBackuptime
    {
      get
      {
        return _strBackuptime;
      }
      set
      {
        __isset.strBackuptime = true;
        this._strBackuptime = value;
      }
    }

    public VMBackupStorage BackupStorage
    {
      get
      {
        return _backupStorage;
      }
      set
      {
        __isset.backupStorage = true;
        this._backupStorage = value;
      }
    }

    public List<VMBackupMachineExecItem> BackupVMs
    {
      get
      {
        return _backupVMs;
      }
      set
      {
        __isset.backupVMs = true;
        this._backupVMs = value;
      }
    }

    /// <summary>
    /// Reads the time fields directly and delegates ID 3 to a new VMBackupStorage and each list
    /// element of ID 4 to a new VMBackupMachineExecItem. In a top-level read this struct runs at
    /// depth 1 and each nested record at depth 2, returning to 1 once the nested record's Stop has
    /// been read.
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
              if (field.Type == TType.I64) {
                IBackuptime = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrBackuptime = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                // A fresh storage object replaces any earlier one. Its Read consumes fields up to
                // that struct's own Stop, after which this loop continues with the next outer
                // field.
                BackupStorage = new VMBackupStorage();
                BackupStorage.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.List) {
                {
                  // The header count sets how many items are read. A count of 2 yields two items;
                  // a count of 0 yields an empty list with the flag raised.
                  BackupVMs = new List<VMBackupMachineExecItem>();
                  TList _list25 = iprot.ReadListBegin();
                  for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
                  {
                    VMBackupMachineExecItem _elem27 = new VMBackupMachineExecItem();
                    _elem27.Read(iprot);
                    BackupVMs.Add(_elem27);
                  }
                  iprot.ReadListEnd();
                }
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
    /// Writes the times, then the nested storage, then the machine list, in ID order 1 to 4, and
    /// ends with Stop. The nested storage and every list item write their own Stop markers inside
    /// this struct.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMBackupExecParam");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.iBackuptime) {
          field.Name = "iBackuptime";
          field.Type = TType.I64;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(IBackuptime);
          oprot.WriteFieldEnd();
        }
        if (StrBackuptime != null && __isset.strBackuptime) {
          field.Name = "strBackuptime";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrBackuptime);
          oprot.WriteFieldEnd();
        }
        if (BackupStorage != null && __isset.backupStorage) {
          field.Name = "backupStorage";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          // The storage writes its fields between this record's field begin and end markers, one
          // recursion level deeper.
          BackupStorage.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (BackupVMs != null && __isset.backupVMs) {
          field.Name = "backupVMs";
          field.Type = TType.List;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          {
            // The count is taken once before the loop, so BackupVMs must keep the same length
            // until the loop finishes.
            oprot.WriteListBegin(new TList(TType.Struct, BackupVMs.Count));
            foreach (VMBackupMachineExecItem _iter28 in BackupVMs)
            {
              _iter28.Write(oprot);
            }
            oprot.WriteListEnd();
          }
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
    /// Nested storage is rendered through its own ToString, so the output nests. For example, with
    /// IBackuptime 5 and a storage whose ITargetType is 1, the text is
    /// "VMBackupExecParam(IBackuptime: 5, BackupStorage: VMBackupStorage(ITargetType: 1))". The
    /// list shows only its type name.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMBackupExecParam(");
      bool __first = true;
      if (__isset.iBackuptime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IBackuptime: ");
        __sb.Append(IBackuptime);
      }
      if (StrBackuptime != null && __isset.strBackuptime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrBackuptime: ");
        __sb.Append(StrBackuptime);
      }
      if (BackupStorage != null && __isset.backupStorage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackupStorage: ");
        __sb.Append(BackupStorage== null ? "<null>" : BackupStorage.ToString());
      }
      if (BackupVMs != null && __isset.backupVMs) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackupVMs: ");
        __sb.Append(BackupVMs);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// One earlier backup point a restore builds on; IBackupMode is a VmBackupModels value.
  /// </summary>
  [Serializable]
  public class BackupPointItem : TBase
  {
    /// <summary>
    /// Three fields map to IDs 1 to 3: the time as an I64, the time as a string, and the mode as an
    /// I32.
    /// </summary>
    private long _iBackupTime;
    private string _strBackupTime;
    private int _iBackupMode;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool iBackupTime;
      public bool strBackupTime;
      public bool iBackupMode;
    }

    public long IBackupTime
    {
      get
      {
        return _iBackupTime;
      }
      set
      {
        __isset.iBackupTime = true;
        this._iBackupTime = value;
      }
    }

    public string StrBackupTime
    {
      get
      {
        return _strBackupTime;
      }
      set
      {
        __isset.strBackupTime = true;
        this._strBackupTime = value;
      }
    }

    public int IBackupMode
    {
      get
      {
        return _iBackupMode;
      }
      set
      {
        __isset.iBackupMode = true;
        this._iBackupMode = value;
      }
    }

    /// <summary>
    /// Reads the three fields in any order until Stop, taking each only with its expected type. As
    /// an element of PointList inside VMRestoreMachineExecItem, which sits in VMRestoreExecParam, a
    /// top-level restore read reaches this method at depth 3.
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
              if (field.Type == TType.I64) {
                IBackupTime = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrBackupTime = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              // The mode is stored as received, with no range check, and storing it raises its
              // flag.
              if (field.Type == TType.I32) {
                IBackupMode = iprot.ReadI32();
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
    /// Writes whichever of IDs 1 to 3 are present, in order, then Stop. For example, with
    /// IBackupTime 10 and IBackupMode 0 set, the output is field 1 as an I64 and field 3 as an I32
    /// holding 0, then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("BackupPointItem");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.iBackupTime) {
          field.Name = "iBackupTime";
          field.Type = TType.I64;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(IBackupTime);
          oprot.WriteFieldEnd();
        }
        if (StrBackupTime != null && __isset.strBackupTime) {
          field.Name = "strBackupTime";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrBackupTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.iBackupMode) {
          field.Name = "iBackupMode";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IBackupMode);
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
    /// Lists the present fields with commas after the first. With IBackupTime 10 and IBackupMode 0
    /// set, the text is "BackupPointItem(IBackupTime: 10, IBackupMode: 0)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BackupPointItem(");
      bool __first = true;
      if (__isset.iBackupTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IBackupTime: ");
        __sb.Append(IBackupTime);
      }
      if (StrBackupTime != null && __isset.strBackupTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrBackupTime: ");
        __sb.Append(StrBackupTime);
      }
      if (__isset.iBackupMode) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IBackupMode: ");
        __sb.Append(IBackupMode);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// One machine to restore from the point IBackuptime and the points before it in PointList.
  /// </summary>
  [Serializable]
  public class VMRestoreMachineExecItem : TBase
  {
    /// <summary>
    /// Sixteen fields map to IDs 1 to 16 in declaration order. The first group describes the source
    /// and its backup point, the middle group the backup location, and the last group the target
    /// settings.
    /// </summary>
    private string _strSrcUuid;
    private string _strSrcName;
    private long _iBackuptime;
    private string _strBackuptime;
    private int _iBackupMode;
    private List<BackupPointItem> _pointList;
    /// <summary>
    /// This record carries its own VMBackupStorage rather than sharing one from a container, so
    /// each machine in a restore may name a different location.
    /// </summary>
    private VMBackupStorage _backupStorage;
    private string _strBackupFolder;
    private string _strTargetVCenterIP;
    private string _strTargetVCenterUserName;
    private string _strTargetVCenterPassword;
    /// <summary>
    /// The bool is presence-tracked like the numbers. Left unset it is not sent, while an explicit
    /// false is sent as a Bool under ID 12.
    /// </summary>
    private bool _bIsNew;
    private string _strTargetName;
    private string _strTargetStorage;
    private int _iTargetCpuCore;
    /// <summary>
    /// The target CPU count and memory size are stored raw, as I32 and I64. Nothing here compares
    /// them to the source machine's values.
    /// </summary>
    private long _iTargetMemorySize;

    /// <summary>
    /// Sixteen flags, one per wire field. Only the setters raise them, so fields filled solely
    /// through Read reflect exactly what arrived.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strSrcUuid;
      public bool strSrcName;
      public bool iBackuptime;
      public bool strBackuptime;
      public bool iBackupMode;
      public bool pointList;
      public bool backupStorage;
      public bool strBackupFolder;
      public bool strTargetVCenterIP;
      public bool strTargetVCenterUserName;
      public bool strTargetVCenterPassword;
      public bool bIsNew;
      public bool strTargetName;
      public bool strTargetStorage;
      public bool iTargetCpuCore;
      public bool iTargetMemorySize;
    }

    public string StrSrcUuid
    {
      get
      {
        return _strSrcUuid;
      }
      set
      {
        __isset.strSrcUuid = true;
        this._strSrcUuid = value;
      }
    }

    public string StrSrcName
    {
      get
      {
        return _strSrcName;
      }
      set
      {
        __isset.strSrcName = true;
        this._strSrcName = value;
      }
    }

    public long IBackuptime
    {
      get
      {
        return _iBackuptime;
      }
      set
      {
        __isset.iBackuptime = true;
        this._iBackuptime = value;
      }
    }

    public string StrBackuptime
    {
      get
      {
        return _strBackuptime;
      }
      set
      {
        __isset.strBackuptime = true;
        this._strBackuptime = value;
      }
    }

    public int IBackupMode
    {
      get
      {
        return _iBackupMode;
      }
      set
      {
        __isset.iBackupMode = true;
        this._iBackupMode = value;
      }
    }

    /// <summary>
    /// The point list is held by reference. Read replaces it, and Write serializes its contents at
    /// the time of the call.
    /// </summary>
    public List<BackupPointItem> PointList
    {
      get
      {
        return _pointList;
      }
      set
      {
        __isset.pointList = true;
        this._pointList = value;
      }
    }

    public VMBackupStorage BackupStorage
    {
      get
      {
        return _backupStorage;
      }
      set
      {
        __isset.backupStorage = true;
        this._backupStorage = value;
      }
    }

    public string StrBackupFolder
    {
      get
      {
        return _strBackupFolder;
      }
      set
      {
        __isset.strBackupFolder = true;
        this._strBackupFolder = value;
      }
    }

    public string StrTargetVCenterIP
    {
      get
      {
        return _strTargetVCenterIP;
      }
      set
      {
        __isset.strTargetVCenterIP = true;
        this._strTargetVCenterIP = value;
      }
    }

    public string StrTargetVCenterUserName
    {
      get
      {
        return _strTargetVCenterUserName;
      }
      set
      {
        __isset.strTargetVCenterUserName = true;
        this._strTargetVCenterUserName = value;
      }
    }

    public string StrTargetVCenterPassword
    {
      get
      {
        return _strTargetVCenterPassword;
      }
      set
      {
        __isset.strTargetVCenterPassword = true;
        this._strTargetVCenterPassword = value;
      }
    }

    public bool BIsNew
    {
      get
      {
        return _bIsNew;
      }
      set
      {
        __isset.bIsNew = true;
        this._bIsNew = value;
      }
    }

    public string StrTargetName
    {
      get
      {
        return _strTargetName;
      }
      set
      {
        __isset.strTargetName = true;
        this._strTargetName = value;
      }
    }

    public string StrTargetStorage
    {
      get
      {
        return _strTargetStorage;
      }
      set
      {
        __isset.strTargetStorage = true;
        this._strTargetStorage = value;
      }
    }

    public int ITargetCpuCore
    {
      get
      {
        return _iTargetCpuCore;
      }
      set
      {
        __isset.iTargetCpuCore = true;
        this._iTargetCpuCore = value;
      }
    }

    public long ITargetMemorySize
    {
      get
      {
        return _iTargetMemorySize;
      }
      set
      {
        __isset.iTargetMemorySize = true;
        this._iTargetMemorySize = value;
      }
    }

    /// <summary>
    /// Reads up to sixteen fields until Stop, dispatching on ID with a type check per field. ID 6
    /// builds a fresh list of BackupPointItem, and ID 7 a fresh VMBackupStorage; both nest one
    /// level deeper. Any other ID or type mismatch is skipped whole, and fields that do not arrive
    /// keep their previous values.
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
                StrSrcUuid = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                StrSrcName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I64) {
                IBackuptime = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                StrBackuptime = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                IBackupMode = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.List) {
                {
                  // A duplicate ID 6 in the stream replaces the earlier list. The header count
                  // fixes how many points are read, so a count of 3 yields three BackupPointItem
                  // objects in stream order.
                  PointList = new List<BackupPointItem>();
                  TList _list29 = iprot.ReadListBegin();
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    BackupPointItem _elem31 = new BackupPointItem();
                    _elem31.Read(iprot);
                    PointList.Add(_elem31);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                // The nested storage reads until its own Stop and leaves the protocol positioned
                // at this record's next field header.
                BackupStorage = new VMBackupStorage();
                BackupStorage.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.String) {
                StrBackupFolder = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.String) {
                StrTargetVCenterIP = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.String) {
                StrTargetVCenterUserName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.String) {
                StrTargetVCenterPassword = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              // Only a Bool wire type is accepted. An integer 0 or 1 under ID 12 is skipped,
              // leaving BIsNew unset on a fresh instance.
              if (field.Type == TType.Bool) {
                BIsNew = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.String) {
                StrTargetName = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.String) {
                StrTargetStorage = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.I32) {
                ITargetCpuCore = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 16:
              if (field.Type == TType.I64) {
                ITargetMemorySize = iprot.ReadI64();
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
    /// Writes the present fields in ascending ID order 1 to 16 and then Stop. Strings, the point
    /// list and the storage need a raised flag and a non-null value; the numbers and the bool need
    /// only the flag. Nested points and storage each close with their own Stop inside this struct.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMRestoreMachineExecItem");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (StrSrcUuid != null && __isset.strSrcUuid) {
          field.Name = "strSrcUuid";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrSrcUuid);
          oprot.WriteFieldEnd();
        }
        if (StrSrcName != null && __isset.strSrcName) {
          field.Name = "strSrcName";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrSrcName);
          oprot.WriteFieldEnd();
        }
        if (__isset.iBackuptime) {
          field.Name = "iBackuptime";
          field.Type = TType.I64;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(IBackuptime);
          oprot.WriteFieldEnd();
        }
        if (StrBackuptime != null && __isset.strBackuptime) {
          field.Name = "strBackuptime";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrBackuptime);
          oprot.WriteFieldEnd();
        }
        if (__isset.iBackupMode) {
          field.Name = "iBackupMode";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IBackupMode);
          oprot.WriteFieldEnd();
        }
        if (PointList != null && __isset.pointList) {
          field.Name = "pointList";
          field.Type = TType.List;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          {
            // The list header's count is read once, so PointList must keep its length while the
            // loop writes.
            oprot.WriteListBegin(new TList(TType.Struct, PointList.Count));
            foreach (BackupPointItem _iter32 in PointList)
            {
              _iter32.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (BackupStorage != null && __isset.backupStorage) {
          field.Name = "backupStorage";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          BackupStorage.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (StrBackupFolder != null && __isset.strBackupFolder) {
          field.Name = "strBackupFolder";
          field.Type = TType.String;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrBackupFolder);
          oprot.WriteFieldEnd();
        }
        if (StrTargetVCenterIP != null && __isset.strTargetVCenterIP) {
          field.Name = "strTargetVCenterIP";
          field.Type = TType.String;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrTargetVCenterIP);
          oprot.WriteFieldEnd();
        }
        if (StrTargetVCenterUserName != null && __isset.strTargetVCenterUserName) {
          field.Name = "strTargetVCenterUserName";
          field.Type = TType.String;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrTargetVCenterUserName);
          oprot.WriteFieldEnd();
        }
        if (StrTargetVCenterPassword != null && __isset.strTargetVCenterPassword) {
          field.Name = "strTargetVCenterPassword";
          field.Type = TType.String;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrTargetVCenterPassword);
          oprot.WriteFieldEnd();
        }
        // The bool is written whenever its flag is raised, so an explicit false reaches the peer
        // as a value rather than as absence.
        if (__isset.bIsNew) {
          field.Name = "bIsNew";
          field.Type = TType.Bool;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(BIsNew);
          oprot.WriteFieldEnd();
        }
        if (StrTargetName != null && __isset.strTargetName) {
          field.Name = "strTargetName";
          field.Type = TType.String;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrTargetName);
          oprot.WriteFieldEnd();
        }
        if (StrTargetStorage != null && __isset.strTargetStorage) {
          field.Name = "strTargetStorage";
          field.Type = TType.String;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrTargetStorage);
          oprot.WriteFieldEnd();
        }
        if (__isset.iTargetCpuCore) {
          field.Name = "iTargetCpuCore";
          field.Type = TType.I32;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ITargetCpuCore);
          oprot.WriteFieldEnd();
        }
        if (__isset.iTargetMemorySize) {
          field.Name = "iTargetMemorySize";
          field.Type = TType.I64;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(ITargetMemorySize);
          oprot.WriteFieldEnd();
        }
        // Ends this item's field list. Inside ListVMs of VMRestoreExecParam, this Stop marks where
        // the item ends before the next one begins.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Follows the same order and presence tests as Write. Nested storage prints through its own
    /// ToString, while PointList shows only its type name. An item with only StrSrcName "x" and
    /// BIsNew false prints "VMRestoreMachineExecItem(StrSrcName: x, BIsNew: False)", using the
    /// framework's bool text.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMRestoreMachineExecItem(");
      bool __first = true;
      if (StrSrcUuid != null && __isset.strSrcUuid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrSrcUuid: ");
        __sb.Append(StrSrcUuid);
      }
      if (StrSrcName != null && __isset.strSrcName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrSrcName: ");
        __sb.Append(StrSrcName);
      }
      if (__isset.iBackuptime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IBackuptime: ");
        __sb.Append(IBackuptime);
      }
      if (StrBackuptime != null && __isset.strBackuptime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrBackuptime: ");
        __sb.Append(StrBackuptime);
      }
      if (__isset.iBackupMode) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IBackupMode: ");
        __sb.Append(IBackupMode);
      }
      if (PointList != null && __isset.pointList) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PointList: ");
        __sb.Append(PointList);
      }
      if (BackupStorage != null && __isset.backupStorage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackupStorage: ");
        __sb.Append(BackupStorage== null ? "<null>" : BackupStorage.ToString());
      }
      if (StrBackupFolder != null && __isset.strBackupFolder) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrBackupFolder: ");
        __sb.Append(StrBackupFolder);
      }
      if (StrTargetVCenterIP != null && __isset.strTargetVCenterIP) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrTargetVCenterIP: ");
        __sb.Append(StrTargetVCenterIP);
      }
      if (StrTargetVCenterUserName != null && __isset.strTargetVCenterUserName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrTargetVCenterUserName: ");
        __sb.Append(StrTargetVCenterUserName);
      }
      if (StrTargetVCenterPassword != null && __isset.strTargetVCenterPassword) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrTargetVCenterPassword: ");
        __sb.Append(StrTargetVCenterPassword);
      }
      if (__isset.bIsNew) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BIsNew: ");
        __sb.Append(BIsNew);
      }
      if (StrTargetName != null && __isset.strTargetName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrTargetName: ");
        __sb.Append(StrTargetName);
      }
      if (StrTargetStorage != null && __isset.strTargetStorage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrTargetStorage: ");
        __sb.Append(StrTargetStorage);
      }
      if (__isset.iTargetCpuCore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ITargetCpuCore: ");
        __sb.Append(ITargetCpuCore);
      }
      if (__isset.iTargetMemorySize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ITargetMemorySize: ");
        __sb.Append(ITargetMemorySize);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Parameters of RecoveryExec: the machines to restore.
  /// </summary>
  [Serializable]
  public class VMRestoreExecParam : TBase
  {
    /// <summary>
    /// The single field, ID 1, is a list of restore items held by reference. Read replaces it with
    /// a fresh list rather than appending.
    /// </summary>
    private List<VMRestoreMachineExecItem> _listVMs;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool listVMs;
    }

    public List<VMRestoreMachineExecItem> ListVMs
    {
      get
      {
        return _listVMs;
      }
      set
      {
        __isset.listVMs = true;
        this._listVMs = value;
      }
    }

    /// <summary>
    /// Reads only ID 1, and only as a list, creating one VMRestoreMachineExecItem per header entry.
    /// Everything else is skipped. With no ID 1 in the stream, ListVMs keeps its earlier value and
    /// flag.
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
              if (field.Type == TType.List) {
                {
                  // A fresh list is built per occurrence of ID 1. A header count of 2 produces two
                  // items, each read at one level deeper than this struct.
                  ListVMs = new List<VMRestoreMachineExecItem>();
                  TList _list33 = iprot.ReadListBegin();
                  for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
                  {
                    VMRestoreMachineExecItem _elem35 = new VMRestoreMachineExecItem();
                    _elem35.Read(iprot);
                    ListVMs.Add(_elem35);
                  }
                  iprot.ReadListEnd();
                }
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
    /// Writes the list under ID 1 when it is flagged and non-null, then Stop. If the list is unset
    /// or null, the output is a bare Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMRestoreExecParam");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (ListVMs != null && __isset.listVMs) {
          field.Name = "listVMs";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The count is captured before iterating, so the list must not change while its items
            // are written.
            oprot.WriteListBegin(new TList(TType.Struct, ListVMs.Count));
            foreach (VMRestoreMachineExecItem _iter36 in ListVMs)
            {
              _iter36.Write(oprot);
            }
            oprot.WriteListEnd();
          }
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
    /// Shows only whether the list is present. An empty instance gives "VMRestoreExecParam()", and
    /// a present list prints as its type name.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMRestoreExecParam(");
      bool __first = true;
      if (ListVMs != null && __isset.listVMs) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ListVMs: ");
        __sb.Append(ListVMs);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// What one machine's backup holds, sent to the task callback.
  /// </summary>
  [Serializable]
  public class VMBackupMachineDetail : TBase
  {
    /// <summary>
    /// Three fields: two strings under IDs 1 and 2 and a disk list under ID 3. The list is held by
    /// reference like the other list fields in this file.
    /// </summary>
    private string _strUuid;
    private string _strName;
    private List<VMDisk> _listDisks;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool strUuid;
      public bool strName;
      public bool listDisks;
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

    public List<VMDisk> ListDisks
    {
      get
      {
        return _listDisks;
      }
      set
      {
        __isset.listDisks = true;
        this._listDisks = value;
      }
    }

    /// <summary>
    /// Reads the two strings and the disk list in any order until Stop. Each disk is read by a new
    /// VMDisk one level deeper, and a duplicate ID 3 replaces the earlier list. Mismatched types
    /// and unknown IDs are skipped, and absent fields keep their earlier values.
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
              if (field.Type == TType.List) {
                {
                  // The header count decides how many disks are read. A count of 0 leaves an empty
                  // list with the flag raised, which Write will send back as an empty list.
                  ListDisks = new List<VMDisk>();
                  TList _list37 = iprot.ReadListBegin();
                  for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
                  {
                    VMDisk _elem39 = new VMDisk();
                    _elem39.Read(iprot);
                    ListDisks.Add(_elem39);
                  }
                  iprot.ReadListEnd();
                }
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
    /// Writes the present strings and the disk list in ID order 1 to 3 and then Stop. With only
    /// StrUuid set, the output is field 1 as a string followed by Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VMBackupMachineDetail");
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
        if (ListDisks != null && __isset.listDisks) {
          field.Name = "listDisks";
          field.Type = TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            // The header count and the number of disks written must agree, so ListDisks must stay
            // unchanged during the loop.
            oprot.WriteListBegin(new TList(TType.Struct, ListDisks.Count));
            foreach (VMDisk _iter40 in ListDisks)
            {
              _iter40.Write(oprot);
            }
            oprot.WriteListEnd();
          }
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
    /// Prints the present fields with commas after the first. The disk list appears as its type
    /// name, so with only StrName "vm" set the text is "VMBackupMachineDetail(StrName: vm)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VMBackupMachineDetail(");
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
      if (ListDisks != null && __isset.listDisks) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ListDisks: ");
        __sb.Append(ListDisks);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
