// Stands in for the Apache Thrift C# runtime (its synchronous API): TProcessor, TApplicationException,
// the multiplexed processor and the thread-pool server, only as far as this project calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Transports.Server;

namespace Thrift
{
    public interface TProcessor
    {
        bool Process(TProtocol iprot, TProtocol oprot);
    }

    /// <summary>
    /// An error sent back in place of a reply: field 1 the message, field 2 the type.
    /// </summary>
    public class TApplicationException : Exception
    {
        public enum ExceptionType { Unknown = 0, UnknownMethod = 1, MissingResult = 5, InternalError = 6 }

        public TApplicationException(ExceptionType type, string message) : base(message) { Type = type; }

        public ExceptionType Type { get; private set; }

        public static TApplicationException Read(TProtocol iprot)
        {
            string message = null;
            ExceptionType type = ExceptionType.Unknown;
            iprot.ReadStructBegin();
            for (TField field = iprot.ReadFieldBegin(); field.Type != TType.Stop; field = iprot.ReadFieldBegin())
            {
                if (field.ID == 1 && field.Type == TType.String) message = iprot.ReadString();
                else if (field.ID == 2 && field.Type == TType.I32) type = (ExceptionType)iprot.ReadI32();
                else TProtocolUtil.Skip(iprot, field.Type);
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            return new TApplicationException(type, message);
        }

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("TApplicationException"));
            if (!string.IsNullOrEmpty(Message))
            {
                oprot.WriteFieldBegin(new TField("message", TType.String, 1));
                oprot.WriteString(Message);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
            oprot.WriteI32((int)Type);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
    }

    /// <summary>
    /// Serves several services on one connection: a call named "Service:Method" goes to the processor
    /// registered as Service, which then reads it as "Method".
    /// </summary>
    public class TMultiplexedProcessor : TProcessor
    {
        private Dictionary<string, TProcessor> processors = new Dictionary<string, TProcessor>();

        public void RegisterProcessor(string serviceName, TProcessor processor) { processors[serviceName] = processor; }

        public bool Process(TProtocol iprot, TProtocol oprot)
        {
            TMessage msg = iprot.ReadMessageBegin();
            int colon = msg.Name.IndexOf(':');
            TProcessor processor = null;
            if (colon < 0 || !processors.TryGetValue(msg.Name.Substring(0, colon), out processor))
                throw new InvalidDataException("Service name not found in message name: " + msg.Name);
            iprot.stored = new TMessage(msg.Name.Substring(colon + 1), msg.Type, msg.SeqID);
            return processor.Process(iprot, oprot);
        }
    }
}

namespace Thrift.Server
{
    /// <summary>
    /// Serve accepts clients until Stop, and serves each on a thread-pool thread until it closes.
    /// </summary>
    public class TThreadPoolServer
    {
        private TProcessor processor;
        private TServerTransport serverTransport;
        private volatile bool stop;

        public TThreadPoolServer(TProcessor processor, TServerTransport serverTransport)
        {
            this.processor = processor;
            this.serverTransport = serverTransport;
        }

        public void Serve()
        {
            while (!stop)
            {
                TTransport client;
                try { client = serverTransport.Accept(); }
                catch (Exception) { if (stop) break; throw; }
                ThreadPool.QueueUserWorkItem(_ => Execute(client));
            }
        }

        private void Execute(TTransport client)
        {
            TProtocol prot = new TBinaryProtocol(client);
            try
            {
                while (processor.Process(prot, prot)) { }
            }
            catch (TTransportException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { client.Close(); }
        }

        public void Stop()
        {
            stop = true;
            serverTransport.Close();
        }
    }
}
