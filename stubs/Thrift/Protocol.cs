// Stand-in for the synchronous Thrift C# runtime (ApacheThrift up to 0.13), which NuGet no longer
// serves: the protocol members this project calls, handed to Apache Thrift 0.25.0.
extern alias ThriftAsync;
using System;
using System.Threading;
using Thrift.Transport;
using Async = ThriftAsync::Thrift.Protocol;
using E = ThriftAsync::Thrift.Protocol.Entities;

namespace Thrift.Protocol
{
    public interface TBase
    {
        void Read(TProtocol iprot);

        void Write(TProtocol oprot);
    }

    public enum TType : byte { Stop = 0, Void = 1, Bool = 2, Byte = 3, Double = 4, I16 = 6, I32 = 8, I64 = 10, String = 11, Struct = 12, Map = 13, Set = 14, List = 15 }

    public enum TMessageType { Call = 1, Reply = 2, Exception = 3, Oneway = 4 }

    public struct TMessage
    {
        public TMessage(string name, TMessageType type, int seqid) : this()
        {
            Name = name;
            Type = type;
            SeqID = seqid;
        }

        public string Name { get; private set; }

        public TMessageType Type { get; private set; }

        public int SeqID { get; private set; }
    }

    public struct TStruct
    {
        public TStruct(string name) : this()
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Unlike the library's TField, this one has no (name, type, id) constructor, so fields can
    /// only be built with an object initializer.
    /// </summary>
    public struct TField
    {
        public string Name { get; set; }

        public TType Type { get; set; }

        public short ID { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count) : this()
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; private set; }

        public int Count { get; private set; }
    }

    public class TProtocolException : Exception
    {
        /// <summary>
        /// Only INVALID_DATA is named here, while the library's TProtocolException also names codes
        /// such as NEGATIVE_SIZE and BAD_VERSION. Type still carries whatever code 0.25.0 reports,
        /// because Wire.Run passes it straight through.
        /// </summary>
        public const int INVALID_DATA = 1;

        public TProtocolException(int type, string message, Exception inner) : base(message, inner)
        {
            Type = type;
        }

        public int Type { get; private set; }
    }

    public static class TProtocolUtil
    {
        public static void Skip(TProtocol prot, TType type)
        {
            Wire.Run(Async.Utilities.TProtocolUtil.SkipAsync(prot.Inner, (E.TType)type, CancellationToken.None));
        }
    }

    public class TBinaryProtocol : TProtocol
    {
        public TBinaryProtocol(TTransport transport) : base(transport, new Async.TBinaryProtocol(transport.Inner))
        {
        }
    }

    /// <summary>
    /// This stub has no map, set or single-byte read and write methods, which the library's
    /// TProtocol has. Every call here blocks on the 0.25.0 protocol through Wire.Run and uses no
    /// cancellation token.
    /// </summary>
    public abstract class TProtocol : IDisposable
    {
        internal readonly Async.TProtocol Inner;
        private static readonly CancellationToken None = CancellationToken.None;

        protected TProtocol(TTransport transport, Async.TProtocol inner)
        {
            Transport = transport;
            Inner = inner;
        }

        public TTransport Transport { get; private set; }

        public void IncrementRecursionDepth() { Inner.IncrementRecursionDepth(); }
        public void DecrementRecursionDepth() { Inner.DecrementRecursionDepth(); }
        public void Dispose() { Inner.Dispose(); }

        public void WriteMessageBegin(TMessage m) { Wire.Run(Inner.WriteMessageBeginAsync(new E.TMessage(m.Name, (E.TMessageType)m.Type, m.SeqID), None)); }
        public void WriteMessageEnd() { Wire.Run(Inner.WriteMessageEndAsync(None)); }
        public void WriteStructBegin(TStruct s) { Wire.Run(Inner.WriteStructBeginAsync(new E.TStruct(s.Name), None)); }
        public void WriteStructEnd() { Wire.Run(Inner.WriteStructEndAsync(None)); }
        public void WriteFieldBegin(TField f) { Wire.Run(Inner.WriteFieldBeginAsync(new E.TField(f.Name, (E.TType)f.Type, f.ID), None)); }
        public void WriteFieldEnd() { Wire.Run(Inner.WriteFieldEndAsync(None)); }
        public void WriteFieldStop() { Wire.Run(Inner.WriteFieldStopAsync(None)); }
        public void WriteListBegin(TList l) { Wire.Run(Inner.WriteListBeginAsync(new E.TList((E.TType)l.ElementType, l.Count), None)); }
        public void WriteListEnd() { Wire.Run(Inner.WriteListEndAsync(None)); }
        public void WriteBool(bool b) { Wire.Run(Inner.WriteBoolAsync(b, None)); }
        public void WriteI16(short i) { Wire.Run(Inner.WriteI16Async(i, None)); }
        public void WriteI32(int i) { Wire.Run(Inner.WriteI32Async(i, None)); }
        public void WriteI64(long i) { Wire.Run(Inner.WriteI64Async(i, None)); }
        public void WriteDouble(double d) { Wire.Run(Inner.WriteDoubleAsync(d, None)); }
        public void WriteString(string s) { Wire.Run(Inner.WriteStringAsync(s, None)); }
        public void WriteBinary(byte[] b) { Wire.Run(Inner.WriteBinaryAsync(b, None)); }

        public TMessage ReadMessageBegin()
        {
            var m = Wire.Run(Inner.ReadMessageBeginAsync(None));
            return new TMessage(m.Name, (TMessageType)m.Type, m.SeqID);
        }

        public void ReadMessageEnd() { Wire.Run(Inner.ReadMessageEndAsync(None)); }
        public void ReadStructBegin() { Wire.Run(Inner.ReadStructBeginAsync(None)); }
        public void ReadStructEnd() { Wire.Run(Inner.ReadStructEndAsync(None)); }

        public TField ReadFieldBegin()
        {
            var f = Wire.Run(Inner.ReadFieldBeginAsync(None));
            return new TField { Name = f.Name, Type = (TType)f.Type, ID = f.ID };
        }

        public void ReadFieldEnd() { Wire.Run(Inner.ReadFieldEndAsync(None)); }

        public TList ReadListBegin()
        {
            var l = Wire.Run(Inner.ReadListBeginAsync(None));
            return new TList((TType)l.ElementType, l.Count);
        }

        public void ReadListEnd() { Wire.Run(Inner.ReadListEndAsync(None)); }
        public bool ReadBool() { return Wire.Run(Inner.ReadBoolAsync(None)); }
        public short ReadI16() { return Wire.Run(Inner.ReadI16Async(None)); }
        public int ReadI32() { return Wire.Run(Inner.ReadI32Async(None)); }
        public long ReadI64() { return Wire.Run(Inner.ReadI64Async(None)); }
        public double ReadDouble() { return Wire.Run(Inner.ReadDoubleAsync(None)); }
        public string ReadString() { return Wire.Run(Inner.ReadStringAsync(None)); }
        public byte[] ReadBinary() { return Wire.Run(Inner.ReadBinaryAsync(None)); }
    }
}
