/*
 * Connects the two sides of one user session through two job lists. GetImage queues a StateHolder
 * in scanRequests and pulses the waiting scanner client. GetNextAction, long-polling, moves the
 * oldest request into scanResults and hands out a SCAN action. The client's result arrives through
 * SetScanResult, GetJobStatus reports progress, and TransferImage returns the images and drops the
 * job. The scanRequests object is also the monitor for waits and pulses; when both locks are held,
 * scanRequests is always taken before scanResults. A timer prunes jobs whose last access has grown
 * stale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using System.Threading;

namespace RequestBrokerLib
{
    public class UserSession
    {
        /// <summary>
        /// Milliseconds GetNextAction waits for work, so an idle client gets an IDLE action about
        /// every 5 seconds.
        /// </summary>
        private int timeout = 5000;
        /// <summary>
        /// Written by Shutdown and read under the scanRequests lock, so a woken waiter sees it.
        /// </summary>
        private bool exitRequest = false;
        private System.Timers.Timer pruneTimer;

        public int SessionId {
            get; private set;
        }

        public string Token{
            get; private set;
        }

        private List<StateHolder> scanRequests = new List<StateHolder>();
        private List<StateHolder> scanResults = new List<StateHolder>();
        private List<TwIdentity> scanners = new List<TwIdentity>();

        public UserSession( int sessionId, string token)
        {
            logger.DebugFormat("Session created ID={0} token={1}", sessionId, token);
            this.SessionId = sessionId;
            this.Token = token;

            pruneTimer = new System.Timers.Timer();
            // The timer runs DoCheckToPrune on a thread-pool thread once a minute until Shutdown
            // disposes it.
            pruneTimer.Interval = 60000;
            pruneTimer.Elapsed += DoCheckToPrune;
            pruneTimer.Start();
        }

        public void Shutdown()
        {
            logger.DebugFormat("ShutdownRequest ID={0} ", SessionId);
            exitRequest = true;
            pruneTimer.Dispose();
            lock ( scanRequests) {
                // Pulse wakes one waiter in GetNextAction, which then returns SHUTDOWN without
                // waiting out the timeout.
                Monitor.Pulse( scanRequests);
            }
        }


        public Protocol.Action GetNextAction()
        {
            logger.DebugFormat("NextAction request ID={0} ", SessionId);
            StateHolder scanState = null;

            lock ( scanRequests)
            {
                if (exitRequest)
                    return StateHolder.MakeShutdownAction();

                if (scanRequests.Count == 0) {
                    // Wait releases the lock while blocked and returns on a pulse from GetImage or
                    // Shutdown, or after the timeout.
                    Monitor.Wait( scanRequests, timeout);

                    if (exitRequest)
                        return StateHolder.MakeShutdownAction();
                } 

                // After a timeout the list is still empty, so the client gets IDLE and polls
                // again.
                if (scanRequests.Count > 0) {
                    // Requests are served first in, first out.
                    scanState = scanRequests[0];
                    scanRequests.RemoveAt(0);
                    // The job moves into scanResults before the SCAN action leaves, so
                    // SetScanResult and GetJobStatus can already find it. Its AccessTime is not
                    // refreshed here, so a job that waited long in the queue can be pruned from
                    // results at the next tick.
                    lock ( scanResults) {
                        scanResults.Add( scanState);
                    }
                }
                else {
                    // idle state
                    return StateHolder.MakeIdleAction();
                }
            }

            if ( scanState != null) {
                return scanState.MakeScanAction();
            }

            return new Protocol.Action();
        }



        public void SetScanners(List<TwIdentity> scanners)
        {
            logger.DebugFormat("Scanners ID={0} Scanners={1}", SessionId, scanners.Count);
            this.scanners = scanners;
        }

        public TwIdentity GetIdentity(int index)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            return scanners[index];
        }

        public string GetImage(int instanceId, ScanParam param)
        {
            logger.DebugFormat("Session ID={0} ScannerID={1}", SessionId, instanceId);
            var scanState = new StateHolder(instanceId, ActionCode.SCAN);

            lock (scanRequests) {
                scanRequests.Add(scanState);
                Monitor.Pulse(scanRequests);
            }

            logger.DebugFormat("Session ID={0} ScannerId={1} JobId={2}", SessionId, instanceId, scanState.JobId);
            // Returns at once; the job waits until a GetNextAction call takes it.
            return scanState.JobId;
        }

        public ScanResult TransferImage(string jobId)
        {
            logger.DebugFormat("TransferImage SessionId={0} JobId={1}", SessionId, jobId);
            var result = new ScanResult();

            lock( scanResults) {
                var state = scanResults.Find( (h) => jobId == h.JobId);
                if (state == null) {
                    // an unknown, already transferred or pruned job fails (TWAIN's TWRC_FAILURE), with no images
                    result.Result = 1;
                    return result;
                }
                // IsDataReady is not checked: a job still in progress gives status 0 with null
                // lists and is removed all the same.
                result.Result = state.ScanStatus;
                // Images are returned only for status 0; any other status passes through without
                // images.
                if (result.Result == 0) {
                    result.ImageBlobs = state.ImageBlobs;
                    result.ImageInfos = state.ImageInfos;
                }
                logger.DebugFormat("TransferImage Session ID={0} JobId={1} ImageInfo(n)={2} Blob(n)={3} Blob(0)={4}",
                    SessionId, jobId,
                    result.ImageInfos != null ? result.ImageInfos.Count : 0,
                    result.ImageBlobs != null ? result.ImageBlobs.Count : 0,
                    (result.ImageBlobs != null && result.ImageBlobs.Count > 0) ? result.ImageBlobs[0].Length : 0);
                scanResults.Remove( state);
            }

            return result;
        } 


        /// <summary>
        /// Searches pending requests first, then results, and refreshes AccessTime on each hit. So
        /// a job moves from PENDING to INPROGRESS when handed out, to READY after SetScanResult,
        /// and to UNKNOWN once transferred or pruned.
        /// </summary>
        public JobStatus GetJobStatus( string jobId)
        {
            lock( scanRequests) {
                var state = scanRequests.Find( (h) => jobId == h.JobId);
                if ( state != null) {
                    state.Touch();
                    return JobStatus.JOB_PENDING;
                }
            }
            lock (scanResults) {
                var state = scanResults.Find((h) => jobId == h.JobId);
                if (state != null) {
                    state.Touch();
                    if ( state.IsDataReady())
                        return JobStatus.JOB_READY;
                    else
                        return JobStatus.JOB_INPROGRESS;
                }
            }

            return JobStatus.JOB_UNKNOWN;
        }


        public void SetScanResult( string jobId, int result, List<Protocol.TwImageInfo> imageInfo, List<byte[]> blobs)
        {
            logger.DebugFormat("ScanResult Session ID={0} JobId={1} imageInfo={2} blobs={3}", SessionId, jobId,
                imageInfo != null ? imageInfo.Count : 0, blobs != null ? blobs.Count : 0);
            lock (scanResults)
            {
                var state = scanResults.Find((h) => jobId == h.JobId);
                // A result for an unknown job, already transferred or pruned, is logged and
                // discarded.
                if (state != null) {
                    state.SetResult( result, imageInfo, blobs);
                    return;
                }
                logger.ErrorFormat("Required job not found ScannerID={0} Scan Queue={1} Result Queue={2}", jobId, scanRequests.Count, scanResults.Count);
            }
        }


        /// <summary>
        /// Ages are measured from each job's AccessTime. With one-minute ticks, an unpolled
        /// finished result is gone within one to two minutes, while a request left in the queue
        /// survives just over two minutes of no polling.
        /// </summary>
        private void DoCheckToPrune(object source,
                                    System.Timers.ElapsedEventArgs e)
        {
            // prune all job in scanRequests that are older than 2 min
            var now = DateTime.UtcNow;
            lock(scanRequests) {
                scanRequests.RemoveAll( (h) => {
                    var prune = (now-h.AccessTime).TotalMinutes > 2;
                    logger.DebugFormat("JobId={0} consider prune a request: {1}", h.JobId, prune);
                    return prune;
                });
            }

            // prune all job in results older than 1 min (assuming that client has missed these results)
            lock( scanResults) {
                scanResults.RemoveAll( (h) => {
                    var prune = (now-h.AccessTime).TotalMinutes > 1;
                    logger.DebugFormat("JobId={0} consider prune the result: {1}", h.JobId, prune);
                    return prune;
                });
            }
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(UserSession));
    }
}
