/*
 * Handles the TwainHost calls arriving over the named pipe from the TWAIN data source side. Each
 * call finds the UserSession by the numeric SessionId in TwUserId and forwards to it. An image is
 * fetched by calling GetImage for a job id, polling GetJobStatus with it, and then calling
 * TransferImage. GetIdentity swallows every error; the other methods throw
 * InvalidOperationException for an unknown session and let session errors propagate to Thrift.
 */
using Protocol;
using static Protocol.TwainHost;
using System;

namespace RequestBrokerLib
{
    public class TwainHostImpl : Protocol.TwainHost.Iface, Protocol.TwainHost.ISync
    {
        private ISessionManager sessionManager;

        public TwainHostImpl( ISessionManager sessionManager)
        {
            this.sessionManager = sessionManager;
        }

        /// <summary>
        /// Any failure, such as an unknown session or an index outside the shared scanner list,
        /// yields an empty TwIdentity instead of an error.
        /// </summary>
        public virtual TwIdentity GetIdentity(Protocol.TwUserId userId, int index)
        {
            logger.DebugFormat("Gettting identity for UserId={0} Instance={1}", userId, index);
            try
            {
                var session = sessionManager.FindSession(userId.SessionId);
                if (session == null)
                    throw new InvalidOperationException(string.Format("Session={0} was not found", userId.SessionId));

                return session.GetIdentity(index);
            }
            catch (Exception)
            {
                return new Protocol.TwIdentity();
            }
        }

        /// <summary>
        /// Returns only the new job id. The scan itself happens later, when the scanner client
        /// picks the job up through GetNextAction.
        /// </summary>
        public virtual string GetImage(Protocol.TwUserId userId, int index, Protocol.ScanParam param)
        {
            logger.DebugFormat("Gettting image for UserId={0} Instance={1}", userId, index);
            var session = sessionManager.FindSession( userId.SessionId);
            if (session == null)
                throw new InvalidOperationException(string.Format("Session {0} was not found", userId.SessionId));

            return session.GetImage( index, param);
        }

        /// <summary>
        /// The session removes the job on transfer, so a second transfer of the same id reports
        /// failure.
        /// </summary>
        public virtual ScanResult TransferImage(TwUserId userId, String jobId)
        {
            logger.DebugFormat("Transferring image UserId={0} JobId={1}", userId, jobId);
            var session = sessionManager.FindSession( userId.SessionId);
            if (session == null)
                throw new InvalidOperationException(string.Format("Session {0} was not found", userId.SessionId));

            return session.TransferImage( jobId);
        }


        public Protocol.JobStatus GetJobStatus(TwUserId userId, string jobId)
        {
            logger.DebugFormat("UserId={0} JobId={1}", userId, jobId);
            var session = sessionManager.FindSession(userId.SessionId);
            if (session == null)
                throw new InvalidOperationException(string.Format("Session {0} was not found", userId.SessionId));

            var status = session.GetJobStatus(jobId);
            logger.DebugFormat("JobId={0} JobStatus={1}", jobId, status);
            return status;
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(TwainHostImpl));
    }
}
