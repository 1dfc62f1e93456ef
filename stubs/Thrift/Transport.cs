// Stand-in for the synchronous Thrift C# runtime (ApacheThrift up to 0.13), which NuGet no longer
// serves: the transports this project uses, handed to Apache Thrift 0.25.0.
extern alias ThriftAsync;
using System;
using System.Net;
using System.Threading;
using Async = ThriftAsync::Thrift.Transport;

namespace Thrift.Transport
{
    /// <summary>
    /// The library's exception also carries an ExceptionType; this one keeps only the message and
    /// the inner exception.
    /// </summary>
    public class TTransportException : Exception
    {
        public TTransportException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Only Open, Flush and Close are offered, unlike the library's abstract TTransport, which also
    /// reads, writes and reports IsOpen.
    /// </summary>
    public class TTransport
    {
        internal readonly Async.TTransport Inner;

        internal TTransport(Async.TTransport inner)
        {
            Inner = inner;
        }

        public void Open() { Wire.Run(Inner.OpenAsync(CancellationToken.None)); }
        public void Flush() { Wire.Run(Inner.FlushAsync(CancellationToken.None)); }
        public void Close() { Inner.Close(); }
    }

    public class TSocket : TTransport
    {
        /// <summary>
        /// The host is resolved when the object is built and only the first address is kept,
        /// whereas the library's TSocket connects by name when opened.
        /// </summary>
        public TSocket(string host, int port)
            : base(new Async.Client.TSocketTransport(Dns.GetHostAddresses(host)[0], port, new ThriftAsync::Thrift.TConfiguration(), 0))
        {
        }
    }

    public class TNamedPipeClientTransport : TTransport
    {
        public TNamedPipeClientTransport(string pipeName)
            : base(new Async.Client.TNamedPipeTransport(pipeName, new ThriftAsync::Thrift.TConfiguration(), Timeout.Infinite))
        {
        }
    }

    public abstract class TServerTransport
    {
        private readonly Async.TServerTransport inner;

        protected TServerTransport(Async.TServerTransport inner)
        {
            this.inner = inner;
        }

        public void Listen() { inner.Listen(); }

        public TTransport Accept() { return new TTransport(Wire.Run(inner.AcceptAsync(CancellationToken.None))); }
    }

    public class TServerSocket : TServerTransport
    {
        public TServerSocket(int port)
            : base(new Async.Server.TServerSocketTransport(port, new ThriftAsync::Thrift.TConfiguration(), 0))
        {
        }
    }

    public class TNamedPipeServerTransport : TServerTransport
    {
        public TNamedPipeServerTransport(string pipeName)
            : base(new Async.Server.TNamedPipeServerTransport(pipeName, new ThriftAsync::Thrift.TConfiguration(), Async.Server.NamedPipeServerFlags.None, 1))
        {
        }
    }
}
