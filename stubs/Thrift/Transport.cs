// Stands in for the Apache Thrift C# runtime (its synchronous API): socket, framed and named-pipe
// transports, only as far as this project calls them.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Thrift.Transport;

namespace Thrift.Transport
{
    public class TTransportException : Exception
    {
        public enum ExceptionType { Unknown, NotOpen, AlreadyOpen, TimedOut, EndOfFile, Interrupted }

        public TTransportException(ExceptionType type, string message) : base(message) { Type = type; }

        public ExceptionType Type { get; private set; }
    }

    public abstract class TTransport : IDisposable
    {
        public abstract bool IsOpen { get; }
        public abstract void Open();
        public abstract void Close();
        public abstract int Read(byte[] buf, int off, int len);
        public abstract void Write(byte[] buf, int off, int len);
        public abstract void Flush();

        public void ReadAll(byte[] buf, int off, int len)
        {
            for (int got = 0; got < len; )
            {
                int n = Read(buf, off + got, len - got);
                if (n <= 0) throw new TTransportException(TTransportException.ExceptionType.EndOfFile, "Cannot read, remote side has closed");
                got += n;
            }
        }

        public void Dispose() { Close(); }
    }

    /// <summary>
    /// A transport over a stream: a TCP connection, a pipe, or a pipe instance a server accepted.
    /// </summary>
    public class TStreamTransport : TTransport
    {
        protected Stream stream;

        public TStreamTransport(Stream stream) { this.stream = stream; }

        public override bool IsOpen { get { return stream != null; } }
        public override void Open() { }
        public override void Close()
        {
            if (stream != null) { stream.Dispose(); stream = null; }
        }
        public override int Read(byte[] buf, int off, int len) { return Opened().Read(buf, off, len); }
        public override void Write(byte[] buf, int off, int len) { Opened().Write(buf, off, len); }
        public override void Flush() { Opened().Flush(); }

        private Stream Opened()
        {
            if (!IsOpen) throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Transport not open");
            return stream;
        }
    }

    public class TSocket : TStreamTransport
    {
        private TcpClient client;
        private string host;
        private int port;

        public TSocket(string host, int port) : base(null) { this.host = host; this.port = port; }
        public TSocket(TcpClient client) : base(client.GetStream()) { this.client = client; }

        public override bool IsOpen { get { return client != null && client.Connected; } }

        public override void Open()
        {
            if (IsOpen) throw new TTransportException(TTransportException.ExceptionType.AlreadyOpen, "Socket already connected");
            client = new TcpClient();
            try { client.Connect(host, port); }
            catch (SocketException e)
            {
                client.Dispose();
                client = null;
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, e.Message);
            }
            stream = client.GetStream();
        }

        public override void Close()
        {
            base.Close();
            if (client != null) { client.Close(); client = null; }
        }
    }

    /// <summary>
    /// Sends each flushed message as one frame with a 4-byte big-endian length, and reads frames alike.
    /// </summary>
    public class TFramedTransport : TTransport
    {
        private TTransport transport;
        private MemoryStream writeBuffer = new MemoryStream();
        private byte[] frame = new byte[0];
        private int pos;

        public TFramedTransport(TTransport transport) { this.transport = transport; }

        public override bool IsOpen { get { return transport.IsOpen; } }
        public override void Open() { transport.Open(); }
        public override void Close() { transport.Close(); }

        public override int Read(byte[] buf, int off, int len)
        {
            while (pos == frame.Length)
            {
                byte[] header = new byte[4];
                transport.ReadAll(header, 0, 4);
                frame = new byte[BinaryPrimitives.ReadInt32BigEndian(header)];
                transport.ReadAll(frame, 0, frame.Length);
                pos = 0;
            }
            int n = Math.Min(len, frame.Length - pos);
            Array.Copy(frame, pos, buf, off, n);
            pos += n;
            return n;
        }

        public override void Write(byte[] buf, int off, int len) { writeBuffer.Write(buf, off, len); }

        public override void Flush()
        {
            byte[] data = writeBuffer.ToArray();
            writeBuffer.SetLength(0);
            byte[] header = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(header, data.Length);
            transport.Write(header, 0, 4);
            transport.Write(data, 0, data.Length);
            transport.Flush();
        }
    }
}

namespace Thrift.Transports.Client
{
    /// <summary>
    /// Connects to a named pipe on this machine; Open gives up with TimedOut after timeout milliseconds.
    /// </summary>
    public class TNamedPipeClientTransport : TStreamTransport
    {
        private string pipeName;
        private int timeout;

        public TNamedPipeClientTransport(string pipeName, int timeout = 10000) : base(null) { this.pipeName = pipeName; this.timeout = timeout; }

        public override bool IsOpen { get { return stream != null && ((PipeStream)stream).IsConnected; } }

        public override void Open()
        {
            if (IsOpen) throw new TTransportException(TTransportException.ExceptionType.AlreadyOpen, "Pipe already connected");
            NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut);
            try { pipe.Connect(timeout); }
            catch (TimeoutException e)
            {
                pipe.Dispose();
                throw new TTransportException(TTransportException.ExceptionType.TimedOut, e.Message);
            }
            stream = pipe;
        }
    }
}

namespace Thrift.Transports.Server
{
    public abstract class TServerTransport
    {
        /// <summary>Blocks until a client connects; throws once Close has been called.</summary>
        public abstract TTransport Accept();
        public abstract void Close();
    }

    /// <summary>
    /// Accepts each client on its own instance of the named pipe.
    /// </summary>
    public class TNamedPipeServerTransport : TServerTransport
    {
        private string pipeName;
        private CancellationTokenSource closing = new CancellationTokenSource();

        public TNamedPipeServerTransport(string pipeName) { this.pipeName = pipeName; }

        public override TTransport Accept()
        {
            NamedPipeServerStream pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut,
                NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            try { pipe.WaitForConnectionAsync(closing.Token).GetAwaiter().GetResult(); }
            catch { pipe.Dispose(); throw; }
            return new TStreamTransport(pipe);
        }

        public override void Close() { closing.Cancel(); }
    }

    /// <summary>
    /// Listens on 127.0.0.1 and serves each TCP client framed, as TFramedTransport senders expect.
    /// </summary>
    public class TServerSocket : TServerTransport
    {
        private TcpListener listener;
        private CancellationTokenSource closing = new CancellationTokenSource();

        public TServerSocket(int port)
        {
            // Binds to the loopback address only, whereas the library's TServerSocket(port)
            // listens on all addresses.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        /// <summary>
        /// Wraps every client in TFramedTransport, so only framed clients can talk to this server.
        /// The library's TServerSocket returns the plain socket and leaves framing to the server's
        /// transport factory.
        /// </summary>
        public override TTransport Accept()
        {
            return new TFramedTransport(new TSocket(listener.AcceptTcpClientAsync(closing.Token).AsTask().GetAwaiter().GetResult()));
        }

        public override void Close()
        {
            closing.Cancel();
            listener.Stop();
        }
    }
}
