/*
 * Debug TwainHost handler for testing without a real first scanner. Index 0 gets a built-in test
 * identity without any session lookup; every other identity request goes to the base class. Image
 * requests shift the scanner index up by one before queuing, and transfers pass through unchanged.
 */
using Protocol;
using System;

namespace RequestBrokerLib
{
    internal class TwainDebugHostImpl : TwainHostImpl
    {
        public TwainDebugHostImpl(ISessionManager sessionManager) : base(sessionManager)
        {}

        /// <summary>
        /// Only index 0 is answered here. Other indices reach the base class unchanged, unlike
        /// GetImage, which adds one.
        /// </summary>
        public override TwIdentity GetIdentity(TwUserId userId, int index)
        {
            logger.DebugFormat("Gettting identity for UserId={0} Instance={1}", userId, index);
            if (index == 0) {
                var info = new TwIdentity();
                info.Manufacturer = "Evtelio";
                info.ProductFamily = "TWAIN Scanners";
                info.ProductName = "Evtelio Test Scanner";

                info.ProtocolMajor = 1;
                info.ProtocolMinor = 8;
                info.SupportedGroups = 3L;

                info.Version = new TwVersion();
                info.Version.Country = 1;
                info.Version.Info = "11.3.0.0.mf21-02 2014";
                info.Version.Language = 13;
                info.Version.MajorNum = 11;
                info.Version.MinorNum = 3;

                return info;
            }

            return base.GetIdentity(userId, index);
        }

        public override string GetImage(TwUserId userId, int index, ScanParam param)
        {
            // Index 0 is queued as instance 1, so the StateHolder and the client's SCAN action
            // carry index + 1.
            return base.GetImage(userId, index + 1, param);
        }

        public override ScanResult TransferImage(TwUserId userId, string jobId)
        {
            return base.TransferImage(userId, jobId);
        }    

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(TwainDebugHostImpl));
    }
}
