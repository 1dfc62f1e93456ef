/*
 * Exercises the broker in-process through its three faces: Manager for sessions, Host for the
 * remote side that shares scanners and takes actions, and Twain for the local TWAIN side. The
 * xUnit class fixture shares one non-debug Broker among all tests in BrokerTests, so each test
 * takes a fresh id from Broker.NextSessionId to keep its sessions apart from the others. Debug
 * mode needs a different Broker, so it has its own class that builds one per test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Protocol;
using RequestBrokerLib;
using Xunit;

namespace Tests
{
    public class BrokerTests : IClassFixture<BrokerTests.Normal>
    {
        /// <summary>
        /// Gives xUnit a parameterless type to build the shared fixture: a Broker with debug off.
        /// </summary>
        public class Normal : Broker { public Normal() : base(false) { } }

        private readonly Broker broker;

        public BrokerTests(Normal broker)
        {
            this.broker = broker;
        }

        /// <summary>
        /// The nested TwVersion lets tests check that nested structs survive sharing, not just
        /// top-level fields.
        /// </summary>
        private static TwIdentity Scanner(string name)
        {
            return new TwIdentity { ProductName = name, Version = new TwVersion { MajorNum = 2, Info = "v2" } };
        }

        [Fact]
        public void SharedScannerIsTheIdentityAtItsIndex()
        {
            var id = Broker.NextSessionId();
            var session = broker.Manager.RegisterSession(id);

            // Sharing under a valid token returns that same token. Index 1 then selects the second
            // scanner, B, with its nested version intact.
            var token = broker.Host.ShareScannerDevices(session.Token, new List<TwIdentity> { Scanner("A"), Scanner("B") });

            Assert.Equal(session.Token, token);
            var identity = broker.Twain.GetIdentity(new TwUserId { SessionId = id }, 1);
            Assert.Equal("B", identity.ProductName);
            Assert.Equal("v2", identity.Version.Info);
        }

        [Fact]
        public void ScanJobRunsFromGetImageToTransferImage()
        {
            var id = Broker.NextSessionId();
            var user = new TwUserId { SessionId = id };
            var token = broker.Manager.RegisterSession(id).Token;

            // The job moves PENDING after GetImage, INPROGRESS once the host takes the SCAN
            // action, READY after OnImageReady, then UNKNOWN after the transfer. The instance id 1
            // passed here must come back in the action.
            var jobId = broker.Twain.GetImage(user, 1, new ScanParam());
            Assert.Equal(JobStatus.JOB_PENDING, broker.Twain.GetJobStatus(user, jobId));

            var action = broker.Host.GetNextAction(token);
            Assert.Equal(ActionCode.SCAN, action.Code);
            Assert.Equal(1, action.InstanceId);
            Assert.Equal(jobId, action.JobId);
            Assert.Equal(JobStatus.JOB_INPROGRESS, broker.Twain.GetJobStatus(user, jobId));

            broker.Host.OnProgress(token, 50);
            var infos = new List<TwImageInfo> { new TwImageInfo { ImageWidth = 640, BlobFormat = "bmp" } };
            // The infos and blobs lists run in parallel, one entry each here, and come back in the
            // same order from TransferImage.
            broker.Host.OnImageReady(token, jobId, 0, infos, new List<byte[]> { new byte[] { 1, 2, 3 } });
            Assert.Equal(JobStatus.JOB_READY, broker.Twain.GetJobStatus(user, jobId));

            var result = broker.Twain.TransferImage(user, jobId);
            Assert.Equal(0, result.Result);
            Assert.Equal(new byte[] { 1, 2, 3 }, Assert.Single(result.ImageBlobs));
            Assert.Equal(640, Assert.Single(result.ImageInfos).ImageWidth);
            // A transfer consumes the job: its status reverts to JOB_UNKNOWN, and a second
            // transfer gives a non-zero Result with no blobs.
            Assert.Equal(JobStatus.JOB_UNKNOWN, broker.Twain.GetJobStatus(user, jobId));
            var again = broker.Twain.TransferImage(user, jobId);
            Assert.NotEqual(0, again.Result);
            Assert.Null(again.ImageBlobs);
        }

        [Fact]
        public void SessionsRegisterFindAndUnregisterFromManyThreadsAtOnce()
        {
            ISessionManager manager = broker.Manager;
            // Registers, looks up and removes 2000 distinct ids in parallel. Assert.Same requires
            // both lookups to return the very instance that was registered while other threads
            // change the manager.
            Parallel.ForEach(Enumerable.Range(0, 2000).Select(_ => Broker.NextSessionId()), id => {
                var session = manager.RegisterSession(id);
                Assert.Same(session, manager.FindSession(id));
                Assert.Same(session, manager.GetSession(session.Token));
                manager.UnregisterSession(id);
            });
        }

        [Fact]
        public void NextActionIsIdleWhenNothingIsQueued()
        {
            var token = broker.Manager.RegisterSession(Broker.NextSessionId()).Token;

            Assert.Equal(ActionCode.IDLE, broker.Host.GetNextAction(token).Code);
        }

        [Fact]
        public void UnknownTokenGetsFailedActionAndNoSession()
        {
            // An unknown token yields a FAILED action rather than an exception, and sharing under
            // it returns an empty token.
            Assert.Equal(ActionCode.FAILED, broker.Host.GetNextAction("unknown").Code);
            Assert.Equal("", broker.Host.ShareScannerDevices("unknown", new List<TwIdentity> { Scanner("A") }));
        }

        [Fact]
        public void UnknownSessionOrIndexGetsEmptyIdentity()
        {
            var id = Broker.NextSessionId();
            broker.Host.ShareScannerDevices(broker.Manager.RegisterSession(id).Token, new List<TwIdentity> { Scanner("A") });

            // Only index 0 was shared, so index 1 is out of range. A session that was never
            // registered also gets an identity with no fields set, and such an identity prints as
            // TwIdentity().
            Assert.Equal("TwIdentity()", broker.Twain.GetIdentity(new TwUserId { SessionId = id }, 1).ToString());
            Assert.Equal("TwIdentity()", broker.Twain.GetIdentity(new TwUserId { SessionId = Broker.NextSessionId() }, 0).ToString());
        }
    }

    public class DebugBrokerTests
    {
        [Fact]
        public void DebugModePutsTheTestScannerAtIndexZero()
        {
            var broker = new Broker(true);

            // With debug on, index 0 gives the built-in test scanner even for a session that was
            // never registered.
            var identity = broker.Twain.GetIdentity(new TwUserId { SessionId = Broker.NextSessionId() }, 0);

            Assert.Equal("Evtelio Test Scanner", identity.ProductName);
            Assert.Equal(11, identity.Version.MajorNum);
        }
    }
}
