using System.Collections.Generic;
using Protocol;
using Xunit;

namespace Tests
{
    public class BrokerTests : IClassFixture<BrokerTests.Normal>
    {
        public class Normal : Broker { public Normal() : base(false) { } }

        private readonly Broker broker;

        public BrokerTests(Normal broker)
        {
            this.broker = broker;
        }

        private static TwIdentity Scanner(string name)
        {
            return new TwIdentity { ProductName = name, Version = new TwVersion { MajorNum = 2, Info = "v2" } };
        }

        [Fact]
        public void SharedScannerIsTheIdentityAtItsIndex()
        {
            var id = Broker.NextSessionId();
            var session = broker.Manager.RegisterSession(id);

            var token = broker.Host.ShareScannerDevices(session.Token, new List<TwIdentity> { Scanner("A"), Scanner("B") });

            Assert.Equal(session.Token, token);
            var identity = broker.Twain.GetIdentity(new TwUserId { SessionId = id }, 1);
            Assert.Equal("B", identity.ProductName);
            Assert.Equal("v2", identity.Version.Info);
        }
    }
}
