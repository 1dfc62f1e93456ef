/*
 * Round-trips generated Thrift structs through a real loopback socket with the binary protocol.
 * The tests check that values, nested structs and __isset flags come back as written, and that a
 * TwFix32 missing its Frac field fails to read.
 */
using System.Collections.Generic;
using Protocol;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

namespace Tests
{
    public class ProtocolTests
    {
        /// <summary>Both ends of one socket: what the first writes, the second reads.</summary>
        private static TProtocol[] Pair()
        {
            // The server listens before the client connects, so Accept finds the connection
            // already waiting, all on this one thread.
            var port = Broker.FreePort();
            var server = new TServerSocket(port);
            server.Listen();
            var writer = Broker.Open(new TSocket("localhost", port));
            return new[] { writer, new TBinaryProtocol(server.Accept()) };
        }

        /// <summary>
        /// read is filled in place and returned, so the caller gets it back typed as T.
        /// </summary>
        private static T RoundTrip<T>(TBase value, T read) where T : TBase
        {
            var ends = Pair();
            value.Write(ends[0]);
            // Both ends are driven from this one thread, so the write and the flush finish before
            // the read begins.
            ends[0].Transport.Flush();
            read.Read(ends[1]);
            return read;
        }

        [Fact]
        public void TypesReadBackWhatTheyWrite()
        {
            var identity = RoundTrip(new TwIdentity { ProtocolMajor = 0, Manufacturer = "M", Version = new TwVersion { Info = "i" } }, new TwIdentity());
            // ToString lists only fields that are set: ProtocolMajor 0 appears because it was
            // assigned, and unassigned fields are left out.
            Assert.Equal("TwIdentity(Version: TwVersion(Info: i), ProtocolMajor: 0, Manufacturer: M)", identity.ToString());

            var info = RoundTrip(new TwImageInfo { XResolution = 300.5, BitsPerSample = new List<short> { 8, 8, 8 }, Planar = false }, new TwImageInfo());
            Assert.Equal(300.5, info.XResolution);
            Assert.Equal(new short[] { 8, 8, 8 }, info.BitsPerSample);
            // Planar was written as false yet arrives marked as set, while ImageWidth, which was
            // never assigned, does not.
            Assert.True(info.__isset.Planar);
            Assert.False(info.__isset.ImageWidth);

            Assert.Equal("TwFix32(Whole: 3, Frac: 0)", RoundTrip(new TwFix32(3, 0), new TwFix32()).ToString());
            Assert.Equal("Action(Code: SCAN, Message: m, InstanceId: 2, JobId: j)", RoundTrip(new Action(ActionCode.SCAN, "m", 2, "j"), new Action()).ToString());
        }

        [Fact]
        public void UserIdTellsAMissingIdFromZero()
        {
            // An empty TwUserId writes no SessionId, so the reader leaves it unset. Assigning 0
            // sets the flag, and the value reads back as 0.
            Assert.False(RoundTrip(new TwUserId(), new TwUserId()).__isset.SessionId);

            var zero = RoundTrip(new TwUserId { SessionId = 0 }, new TwUserId());
            Assert.True(zero.__isset.SessionId);
            Assert.Equal(0, zero.SessionId);
        }

        [Fact]
        public void Fix32WithoutFracFailsToRead()
        {
            var ends = Pair();
            // Writes a TwFix32 by hand with only field 1, Whole, before the stop field, so reading
            // it must raise TProtocolException.
            ends[0].WriteStructBegin(new TStruct("TwFix32"));
            ends[0].WriteFieldBegin(new TField { Name = "Whole", Type = TType.I16, ID = 1 });
            ends[0].WriteI16(3);
            ends[0].WriteFieldEnd();
            ends[0].WriteFieldStop();
            ends[0].WriteStructEnd();
            ends[0].Transport.Flush();

            Assert.Throws<TProtocolException>(() => new TwFix32().Read(ends[1]));
        }
    }
}
