/*
 * Wraps one 32-bit result code as a Thrift struct that can read, write and print itself over any
 * TProtocol. Setting IError also raises __isset.iError, and that flag alone decides whether Write
 * emits field 1 and whether ToString shows it. Read takes field 1 only when it arrives as I32 and
 * skips every other field. A header whose IError was never set is written as an empty struct and
 * prints as "RpcHeader()".
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace RPC.CMN
{
  /// <summary>
  /// Common header of a reply; IError carries its emErrors code.
  /// </summary>
  [Serializable]
  public class RpcHeader : TBase
  {
    private int _iError;

    /// <summary>
    /// Public, so lowering iError by hand drops the field from Write and ToString while _iError
    /// keeps its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool iError;
    }

    public int IError
    {
      get
      {
        return _iError;
      }
      set
      {
        __isset.iError = true;
        this._iError = value;
      }
    }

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
              if (field.Type == TType.I32) {
                IError = iprot.ReadI32();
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

    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("RpcHeader");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Code_OK is 0, yet once set it is still sent: the flag decides, not the value.
        if (__isset.iError) {
          field.Name = "iError";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IError);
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
      StringBuilder __sb = new StringBuilder("RpcHeader(");
      bool __first = true;
      if (__isset.iError) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IError: ");
        __sb.Append(IError);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
