// Stand-in for the synchronous Thrift C# runtime (ApacheThrift up to 0.13), which NuGet no longer
// serves: the members this project calls. The wire work is handed to Apache Thrift 0.25.0.
extern alias ThriftAsync;
using System;
using System.Threading;
using System.Threading.Tasks;
using Thrift.Protocol;
using Thrift.Transport;
using Async = ThriftAsync::Thrift;

namespace Thrift
{
    public interface TProcessor
    {
        bool Process(TProtocol iprot, TProtocol oprot);
    }

    public class TApplicationException : Exception
    {
        /// <summary>
        /// The library's enum goes on past ProtocolError with InvalidTransform, InvalidProtocol and
        /// UnsupportedClientType. Read casts those codes from 0.25.0 into unnamed values of this
        /// enum.
        /// </summary>
        public enum ExceptionType { Unknown, UnknownMethod, InvalidMessageType, WrongMethodName, BadSequenceId, MissingResult, InternalError, ProtocolError }

        public TApplicationException(ExceptionType type, string message) : base(message)
        {
            Type = type;
        }

        public ExceptionType Type { get; private set; }

        public static TApplicationException Read(TProtocol iprot)
        {
            var x = Wire.Run(Async.TApplicationException.ReadAsync(iprot.Inner, CancellationToken.None));
            return new TApplicationException((ExceptionType)x.Type, x.Message);
        }

        public void Write(TProtocol oprot)
        {
            var x = new Async.TApplicationException((Async.TApplicationException.ExceptionType)Type, Message);
            Wire.Run(x.WriteAsync(oprot.Inner, CancellationToken.None));
        }
    }

    /// <summary>Waits for a call of 0.25.0 and turns its exceptions into this runtime's.</summary>
    internal static class Wire
    {
        public static T Run<T>(ValueTask<T> task)
        {
            var t = task.AsTask();
            Run((Task)t);
            return t.Result;
        }

        public static void Run(Task task)
        {
            try {
                task.GetAwaiter().GetResult();
            } catch (Async.Transport.TTransportException e) {
                throw new TTransportException(e.Message, e);
            } catch (System.Net.Sockets.SocketException e) {
                throw new TTransportException(e.Message, e);
            } catch (Async.Protocol.TProtocolException e) {
                throw new TProtocolException(e.GetExceptionType(), e.Message, e);
            }
        }
    }
}

namespace Thrift.Server
{
    /// <summary>
    /// Unlike the library's server, this one has no Stop method and no thread limits, so Serve
    /// never returns.
    /// </summary>
    public class TThreadPoolServer
    {
        private readonly TProcessor processor;
        private readonly TServerTransport serverTransport;

        public TThreadPoolServer(TProcessor processor, TServerTransport serverTransport)
        {
            this.processor = processor;
            this.serverTransport = serverTransport;
        }

        /// <summary>Accepts clients for good; each is served on a pool thread until it closes.</summary>
        public void Serve()
        {
            serverTransport.Listen();
            while (true) {
                var client = serverTransport.Accept();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TTransport client)
        {
            var protocol = new TBinaryProtocol(client);
            try {
                while (processor.Process(protocol, protocol)) {
                }
            } catch (TTransportException) {
                // the client has gone
            } catch (Exception e) {
                Console.Error.WriteLine(e);
            } finally {
                client.Close();
            }
        }
    }
}
