// Stands in for the Apache Thrift C# runtime (its synchronous API): the binary protocol with strict
// message headers, the multiplexed protocol and TProtocolUtil.Skip, only as far as this project calls them.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public enum TType : byte { Stop = 0, Void = 1, Bool = 2, Byte = 3, Double = 4, I16 = 6, I32 = 8, I64 = 10, String = 11, Struct = 12, Map = 13, Set = 14, List = 15 }

    public enum TMessageType { Call = 1, Reply = 2, Exception = 3, Oneway = 4 }

    public struct TMessage
    {
        public string Name;
        public TMessageType Type;
        public int SeqID;
        public TMessage(string name, TMessageType type, int seqid) { Name = name; Type = type; SeqID = seqid; }
    }

    public struct TStruct
    {
        public string Name;
        public TStruct(string name) { Name = name; }
    }

    public struct TField
    {
        public string Name;
        public TType Type;
        public short ID;
        public TField(string name, TType type, short id) { Name = name; Type = type; ID = id; }
    }

    public struct TList
    {
        public TType ElementType;
        public int Count;
        public TList(TType elementType, int count) { ElementType = elementType; Count = count; }
    }

    public interface TBase
    {
        void Read(TProtocol iprot);
        void Write(TProtocol oprot);
    }

    /// <summary>
    /// The binary protocol is the only one here, so its encoding lives in the base class.
    /// </summary>
    public abstract class TProtocol : IDisposable
    {
        private const uint VERSION_1 = 0x80010000;
        private int depth;
        private byte[] buf = new byte[8];
        /// <summary>A message header already read by TMultiplexedProcessor, handed out by the next ReadMessageBegin.</summary>
        internal TMessage? stored;

        protected TProtocol(TTransport trans) { Transport = trans; }

        public TTransport Transport { get; private set; }

        /// <summary>
        /// Going past 64 levels throws InvalidDataException in this stub; Apache Thrift throws a
        /// TProtocolException with the depth-limit type instead.
        /// </summary>
        public void IncrementRecursionDepth() { if (++depth > 64) throw new InvalidDataException("Depth limit exceeded"); }
        public void DecrementRecursionDepth() { --depth; }
        public void Dispose() { Transport.Close(); }

        public virtual void WriteMessageBegin(TMessage message)
        {
            WriteI32((int)(VERSION_1 | (uint)message.Type));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }
        public void WriteMessageEnd() { }
        public void WriteStructBegin(TStruct struc) { }
        public void WriteStructEnd() { }
        public void WriteFieldBegin(TField field) { WriteByte((byte)field.Type); BinaryPrimitives.WriteInt16BigEndian(buf, field.ID); Transport.Write(buf, 0, 2); }
        public void WriteFieldEnd() { }
        public void WriteFieldStop() { WriteByte((byte)TType.Stop); }
        public void WriteListBegin(TList list) { WriteByte((byte)list.ElementType); WriteI32(list.Count); }
        public void WriteListEnd() { }
        public void WriteBool(bool b) { WriteByte(b ? (byte)1 : (byte)0); }
        public void WriteI32(int i) { BinaryPrimitives.WriteInt32BigEndian(buf, i); Transport.Write(buf, 0, 4); }
        public void WriteI64(long l) { BinaryPrimitives.WriteInt64BigEndian(buf, l); Transport.Write(buf, 0, 8); }
        public void WriteString(string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            WriteI32(b.Length);
            Transport.Write(b, 0, b.Length);
        }
        private void WriteByte(byte b) { buf[0] = b; Transport.Write(buf, 0, 1); }

        public TMessage ReadMessageBegin()
        {
            if (stored != null) { TMessage m = stored.Value; stored = null; return m; }
            int header = ReadI32();
            // This stub accepts only the strict versioned header. A header without the version
            // bits throws here. Apache Thrift's TBinaryProtocol does not require strict reads by
            // default, so it reads such a header as name length, name, type byte and sequence id.
            if (((uint)header & 0xffff0000) != VERSION_1) throw new InvalidDataException("Bad version in ReadMessageBegin: " + header);
            string name = ReadString();
            return new TMessage(name, (TMessageType)(header & 0xff), ReadI32());
        }
        public void ReadMessageEnd() { }
        public void ReadStructBegin() { }
        public void ReadStructEnd() { }
        public TField ReadFieldBegin()
        {
            TType type = (TType)ReadByte();
            return new TField(null, type, type == TType.Stop ? (short)0 : BinaryPrimitives.ReadInt16BigEndian(ReadRaw(2)));
        }
        public void ReadFieldEnd() { }
        public TList ReadListBegin() { TType type = (TType)ReadByte(); return new TList(type, ReadSize()); }
        public void ReadListEnd() { }
        public bool ReadBool() { return ReadByte() == 1; }
        public int ReadI32() { return BinaryPrimitives.ReadInt32BigEndian(ReadRaw(4)); }
        public long ReadI64() { return BinaryPrimitives.ReadInt64BigEndian(ReadRaw(8)); }
        public string ReadString() { return Encoding.UTF8.GetString(ReadRaw(ReadSize())); }
        internal byte ReadByte() { return ReadRaw(1)[0]; }
        internal int ReadSize()
        {
            int size = ReadI32();
            if (size < 0) throw new InvalidDataException("Negative length: " + size);
            return size;
        }
        internal byte[] ReadRaw(int n)
        {
            byte[] b = new byte[n];
            Transport.ReadAll(b, 0, n);
            return b;
        }
    }

    public class TBinaryProtocol : TProtocol
    {
        public TBinaryProtocol(TTransport trans) : base(trans) { }
    }

    /// <summary>
    /// Prefixes the method name of each call with "Service:", as a multiplexing server expects.
    /// </summary>
    public class TMultiplexedProtocol : TProtocol
    {
        private string serviceName;

        public TMultiplexedProtocol(TProtocol protocol, string serviceName) : base(protocol.Transport) { this.serviceName = serviceName; }

        public override void WriteMessageBegin(TMessage message)
        {
            if (message.Type == TMessageType.Call || message.Type == TMessageType.Oneway) message.Name = serviceName + ":" + message.Name;
            base.WriteMessageBegin(message);
        }
    }

    public static class TProtocolUtil
    {
        /// <summary>
        /// Reads past one value of the given type, so the input stays on the next field or message.
        /// </summary>
        public static void Skip(TProtocol prot, TType type)
        {
            prot.IncrementRecursionDepth();
            try
            {
                switch (type)
                {
                    case TType.Bool: case TType.Byte: prot.ReadRaw(1); break;
                    case TType.I16: prot.ReadRaw(2); break;
                    case TType.I32: prot.ReadRaw(4); break;
                    case TType.I64: case TType.Double: prot.ReadRaw(8); break;
                    case TType.String: prot.ReadRaw(prot.ReadSize()); break;
                    case TType.Struct:
                        for (TField f = prot.ReadFieldBegin(); f.Type != TType.Stop; f = prot.ReadFieldBegin()) Skip(prot, f.Type);
                        break;
                    case TType.Map:
                        TType k = (TType)prot.ReadByte(), v = (TType)prot.ReadByte();
                        for (int i = prot.ReadSize(); i > 0; i--) { Skip(prot, k); Skip(prot, v); }
                        break;
                    case TType.Set: case TType.List:
                        TList list = prot.ReadListBegin();
                        for (int i = 0; i < list.Count; i++) Skip(prot, list.ElementType);
                        break;
                    default: throw new InvalidDataException("Unknown data type " + type);
                }
            }
            finally
            {
                prot.DecrementRecursionDepth();
            }
        }
    }
}
