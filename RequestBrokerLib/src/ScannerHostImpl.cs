/*
 * Handles the BrokerHost calls made by the scanning client: long-polling for the next action,
 * publishing its scanner list, and delivering progress and finished images. Each call turns the
 * client's token into a UserSession through ISessionManager and forwards to it. No exception
 * reaches the Thrift caller: failures become a FAILED action, an empty string, or just a log
 * entry.
 */
using Protocol;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace RequestBrokerLib
{
    internal class ScannerHostImpl : Protocol.BrokerHost.Iface, Protocol.BrokerHost.ISync
    {
        private ISessionManager sessionManager;
        private readonly string exchangeSlotName;
        /// <summary>
        /// True only when the broker serves over its own TCP socket. It enables the last-resort
        /// lookup in ShareScannerDevices.
        /// </summary>
        private bool acceptEverySession;

        public ScannerHostImpl( ISessionManager manager, string exchangeSlotName, bool acceptEverySession)
        {
            sessionManager = manager;
            this.exchangeSlotName = exchangeSlotName;
            this.acceptEverySession = acceptEverySession;
        }

        /// <summary>
        /// May block up to the session's wait timeout while no scan is queued. An unknown token,
        /// like any other error, comes back as a FAILED action carrying the exception text.
        /// </summary>
        public Protocol.Action GetNextAction(string remoteToken)
        {
            try
            {
                logger.DebugFormat("Token={0}", remoteToken);
                var session = sessionManager.GetSession(remoteToken);
                if (session == null)
                    throw new ArgumentException("No bound session was found");

                return session.GetNextAction();
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Getting the next action failed. Token={0} Ex={1}", remoteToken, e.ToString());
                return StateHolder.MakeFailedAction(e.ToString());
            }
        }



        /// <summary>
        /// Resolves the session in a fixed order: the token, then the session stored in the calling
        /// thread's exchange slot, then, only if acceptEverySession is set, the broker process's
        /// own session id. It returns that session's token, so a client can learn its token here.
        /// An empty string means no session was found or the update failed.
        /// </summary>
        public string ShareScannerDevices( string remoteToken, List<Protocol.TwIdentity> scanners)
        {
            try {
                logger.DebugFormat("Share scanners Session={0} Scanners={1}", remoteToken, scanners != null ? scanners.Count : 0);
                var session = sessionManager.GetSession( remoteToken);
                if ( session == null) {
                    // no session bound to the token: take the one stored in the exchange slot
                    session = GetUserContext();

                    // second chance: the session of the current process
                    if ( session == null) {
                        if ( acceptEverySession) {
                            session = sessionManager.FindSession( Process.GetCurrentProcess().SessionId);
                        }

                        // no session found - abort it
                        if ( session == null) {
                            logger.ErrorFormat("No assigned session was found for session Error={0} ", remoteToken);
                            return "";
                        }
                    }
                }

                // Replaces the list that TwainHostImpl.GetIdentity later indexes by position.
                session.SetScanners( scanners);
                return session.Token;
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Setting scanners failed. Token={0} Ex={1}", remoteToken, e.ToString());
            }

            return "";
        }

        public void OnProgress( string remoteToken, int stage)
        {
            try {
                logger.DebugFormat("Progress on session Token={0} Stage={1}", remoteToken, stage);
            }
            catch( Exception e) {
                logger.ErrorFormat("Setting scanners failed. Token={0} Ex={1}", remoteToken, e.ToString());
            }
        }

        public void OnImageReady(string remoteToken, String jobId, int result, List<Protocol.TwImageInfo> imageInfo, List<byte[]> blobs)
        {
            try {
                logger.DebugFormat("ImageReady: Token={0} ScanResult={1} Images={2} ", remoteToken, result, imageInfo != null ? imageInfo.Count : 0);
                // An unknown token makes GetSession return null, so the call throws. The exception
                // is caught below and the result is dropped after logging.
                sessionManager.GetSession( remoteToken).SetScanResult( jobId, result, imageInfo, blobs);
            }
            catch( Exception e) {
                logger.ErrorFormat("Setting scanners failed. Token={0} Ex={1}", remoteToken, e.ToString());
            }
           
        }


        /// <summary>
        /// Thread data slots are per thread, so this returns only what was stored on the Thrift
        /// worker thread running this call, or null if nothing was stored.
        /// </summary>
        private UserSession GetUserContext()
        {
            var slot = Thread.GetNamedDataSlot(exchangeSlotName);
            return (UserSession)Thread.GetData(slot);
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ScannerHostImpl));
    }
}
