/*
 * Holds one scan job as it moves through a UserSession. It keeps the scanner instance id, a
 * freshly generated job id, the scan result lists and a last-access time used for pruning. The
 * result fields and ready flag are written together under dataLock by SetResult, and IsDataReady
 * reads the flag under the same lock. Static factories build the non-scan actions the client can
 * receive; their fixed job ids are never the GUID strings given to real jobs.
 */
using Protocol;
using System;
using System.Collections.Generic;

namespace RequestBrokerLib
{
    internal class StateHolder
    {
        private bool             dataReady = false;
        private object           dataLock = new object();

        public StateHolder( int instanceId, Protocol.ActionCode state)
        {
            this.InstanceId = instanceId;
            this.State = state;
            // A new GUID string per job keeps job ids unique across sessions, so lookups by JobId
            // find at most one holder.
            this.JobId = Guid.NewGuid().ToString();
            // AccessTime starts at creation; UserSession prunes on its age unless Touch refreshes
            // it.
            this.AccessTime = DateTime.UtcNow;
        }

        public string JobId {
            get; private set;
        }

        public Protocol.ActionCode State {
            get; set;
        }

        public int InstanceId {
            get; private set;
        }

        public Protocol.Action MakeScanAction()
        {
            logger.DebugFormat("ScanAction ScannerId={0}", InstanceId);
            // The job id travels with the SCAN action, so the client can name this job when it
            // reports through OnImageReady.
            return new Protocol.Action(ActionCode.SCAN, "", InstanceId, JobId);
        }

        public static Protocol.Action MakeIdleAction()
        {
            return new Protocol.Action(ActionCode.IDLE, "", 0, "0000000000");
        }

        public static Protocol.Action MakeShutdownAction()
        {
            return new Protocol.Action(ActionCode.SHUTDOWN, "", 0, "FAFAFAFAFA");
        }

        public static Protocol.Action MakeFailedAction( string message)
        {
            return new Protocol.Action(ActionCode.FAILED, message, 0, "FEFEFEFEFE");
        }

        public bool IsDataReady()
        {
            lock( dataLock)
            {
                return dataReady;
            }
        }


        /// <summary>
        /// Null lists leave the earlier values in place, which start as null. dataReady becomes
        /// true even for a non-zero status, so a failed scan also reads as ready.
        /// </summary>
        public void SetResult( int status, List<Protocol.TwImageInfo> imageInfo, List<byte[]> blobs)
        {
            lock (dataLock)
            {
                this.ScanStatus = status;
                if (imageInfo != null)
                    this.ImageInfos = imageInfo;

                if (blobs != null)
                    this.ImageBlobs = blobs;

                dataReady = true;
            }

        }

        /// <summary>
        /// Called by GetJobStatus; each poll postpones pruning of this job.
        /// </summary>
        public void Touch()
        {
            AccessTime = DateTime.UtcNow;
        }


        public int ScanStatus {
            get; private set;
        }

        public List<TwImageInfo> ImageInfos {
            get; private set;
        }

        public List<byte[]> ImageBlobs {
            get; private set;
        }

        public DateTime AccessTime {
            get;
            private set;
        }

        /// <summary>
        /// Stamped by the constructor and Touch only, not when the job moves between queues.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(StateHolder));
    }
}
