/*
 * Runs as a Windows service that reacts to session logon and logoff notifications. On logon it
 * records a SysDirRedirection for the session id and, on a background task, gets that session's
 * user token and passes it to RegTools.TransferToUserSession. On logoff it tells the optional
 * observer, unregisters the session from the session manager, then removes and disposes the
 * recorded redirection. Errors while handling a notification are logged and not rethrown, and the
 * base handler runs afterwards.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading.Tasks;
using VirtualChannelTransport;
using RequestBrokerLib;


namespace Evtelio.DeviceRedir
{
    public class BrokerService : ServiceBase
    {
        ISessionManager sessionManager;
        ISessionObserver sessionObserver;
        private System.ComponentModel.IContainer components;
        private static readonly ILog logger = LogManager.GetLogger(typeof(BrokerService));
        
        /// <summary>
        /// Keyed by session id. Entries are added at logon and removed and disposed at logoff, so
        /// each session holds at most one redirection.
        /// </summary>
        IDictionary<int, SysDirRedirection> redirectors = new Dictionary<int, SysDirRedirection>();

        public BrokerService(ISessionManager sessionManager, ISessionObserver observer)
        {
            // Matches the service name that ProjectInstaller registers and starts.
            ServiceName = "DeviceRedirSvc";
            this.sessionManager = sessionManager;
            // Without this flag the service control manager does not deliver session
            // notifications, so OnSessionChange would never be called.
            CanHandleSessionChangeEvent = true;
            sessionObserver = observer;
        }

        protected override void OnStart(string[] args)
        {
            // All start-up work is handed to the session manager.
            sessionManager.Start();
        }
        protected override void OnStop()
        {

        }

        protected override void OnSessionChange(SessionChangeDescription changeDescription)
        {
            try
            {
                // Any other reason, such as lock or remote connect, matches no case and goes
                // straight on to the base handler.
                switch (changeDescription.Reason)
                {
                    case SessionChangeReason.SessionLogon:
                        {
                            logger.InfoFormat("Session logon detected Id={0} " ,changeDescription.SessionId);

                            try
                            {
                                // A duplicate session id keeps its recorded redirection and is only
                                // logged, and the settings transfer below still runs.
                                if (redirectors.ContainsKey(changeDescription.SessionId))
                                    logger.InfoFormat("Redirection exists already Id={0}", changeDescription.SessionId);
                                else
                                    redirectors.Add(changeDescription.SessionId, new SysDirRedirection(changeDescription.SessionId));
                            }
                            catch (Exception ex)
                            {
                                // A failed creation is logged at info level and does not stop the
                                // settings transfer below.
                                logger.InfoFormat("Creation of redirection failed: {0}", ex.ToString());
                             }
 
                                // Runs on a pool task so the notification callback returns without
                                // waiting for it. The task is not awaited, so the surrounding
                                // catch does not see its exceptions.
                                Task.Factory.StartNew(() =>
{
    SafeTokenHandle safeTokenHandle;
                                // When this returns false, for example because no user token is
                                // available for the session, the transfer is skipped without
                                // logging.
                                if (WtsApi32.WTSQueryUserToken((uint)changeDescription.SessionId, out safeTokenHandle))
                                {
                                    // The using block closes the token once the transfer ends,
                                    // even if the transfer throws.
                                    using (safeTokenHandle)
                                    {
                                      RegTools.TransferToUserSession(safeTokenHandle);
                                    }
                                }
});
                            
                            break;
                        }

               
                    case SessionChangeReason.SessionLogoff:
                        logger.InfoFormat("RemoteDisconnect: {0} " , changeDescription.SessionId);
                        // The observer may be null. When present, it is told before the session
                        // manager unregisters the session.
                        if (sessionObserver != null)
                        {
                            sessionObserver.OnSessionLogoff(changeDescription.SessionId);
                        }
                        sessionManager.UnregisterSession(changeDescription.SessionId);

                        try
                        {
                            SysDirRedirection redirector = null;
                            // The redirector stays null when the id was never recorded, for
                            // example for a session that logged on before the service started. In
                            // that case nothing is disposed.
                            redirectors.TryGetValue(changeDescription.SessionId, out redirector);
                            if (redirector != null)
                            {
                                // The entry is removed before Dispose, so it is gone even if
                                // Dispose throws. That error is then logged below.
                                redirectors.Remove(changeDescription.SessionId);
                                redirector.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.ErrorFormat("Release of redirection failed: {0}", ex.ToString());
                        }

                        break;
                        

                }

            }
            catch (Exception ex)
            {
                // This catch-all keeps one failed notification from ending the service, and the
                // base handler below is still called.
                logger.ErrorFormat("Exception on session tracking SessionID={0} What={1}" , changeDescription.SessionId , ex.ToString());
            }
            base.OnSessionChange(changeDescription);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components field is assigned only in InitializeComponent, so it may be null
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing); 
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
 
        }
        #endregion
      
 
    }
}
