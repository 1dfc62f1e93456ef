/*
 * Runs the broker that links scanner clients with TWAIN data sources and installs data source
 * files into a Windows system folder. Start launches two Thrift thread-pool servers on background
 * tasks. The BrokerHost server, on a caller-supplied transport or TCP port 9090, serves
 * ScannerHostImpl. The TwainHost server, on a named pipe, serves TwainHostImpl or its debug
 * variant. Both handlers reach the shared session table through this class as ISessionManager, so
 * sessions must be registered before either side can find them. All access to that table is
 * serialized by locking the dictionary itself.
 */
using Protocol;
using static Protocol.BrokerHost;
using static Protocol.TwainHost;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Thrift.Server;
using Thrift.Transport;

namespace RequestBrokerLib
{
    public class RequestBroker : ISessionManager, ISessionObserver
    {
        private const string evtelioScanner = "EvtelioScanner";

        /// <summary>
        /// Picks TwainDebugHostImpl over TwainHostImpl when the pipe server starts, so it must be
        /// set before Start is called.
        /// </summary>
        private bool   debugMode = false;
        private readonly string exchangeSlotName;
        private readonly string dataPipeName;
        /// <summary>
        /// Chains to the one-argument constructor first, so customServerTransport is already set
        /// when the remaining fields are assigned.
        /// </summary>
        public RequestBroker(bool debugMode, string tokenToAccept, TServerTransport serverTransport,
                            string exchangeSlotName, string dataPipeName)
            :this( serverTransport)
        {
            this.debugMode = debugMode;
            logger.DebugFormat("RequestBroker DebugMode={0} WTS transport available={1}", this.debugMode, serverTransport != null);
            this.exchangeSlotName = exchangeSlotName;
            this.dataPipeName = dataPipeName;
        }

        private TServerTransport customServerTransport;
        public RequestBroker(TServerTransport serverTransport)
        {
            this.customServerTransport = serverTransport;
        }

        /// <summary>
        /// Maps each remote token to its session. Lookups by numeric session id scan all entries
        /// linearly.
        /// </summary>
        private Dictionary<string, UserSession> sessions = new Dictionary<string, UserSession>();

        public void Start()
        {
            // Each Serve call blocks for the life of its server, so each runs on its own task and
            // Start returns at once. A faulted server is only logged, through the OnlyOnFaulted
            // continuation, and is not restarted.
            Task.Factory.StartNew(() =>
            {
                BrokerServeImpl();              
            }).ContinueWith(t => logger.Error("Serving BrokerHost failed", t.Exception), TaskContinuationOptions.OnlyOnFaulted);

            Task.Factory.StartNew(() =>
            {
                TwainHostServeImpl();
            }).ContinueWith(t => logger.Error("Serving TwainHost failed", t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }


        private void BrokerServeImpl()
        {
            var useCustomTransport = this.customServerTransport != null;
            // The third argument is true only when no custom transport was given. Over the plain
            // TCP socket, ShareScannerDevices may then fall back to the broker process's own
            // session.
            var handler = new ScannerHostImpl( this, exchangeSlotName, !useCustomTransport);
            var processor = new Protocol.BrokerHost.Processor(handler);
            var serverTransport = (useCustomTransport) ? this.customServerTransport :  new TServerSocket(9090);

            var server = new Thrift.Server.TThreadPoolServer(processor, serverTransport);
            logger.DebugFormat("Start serving transport. Use WTS transport {0}", this.customServerTransport != null);
            server.Serve();
        }

        private void TwainHostServeImpl()
        {
            Protocol.TwainHost.Iface twainHost = null; 
            if (!debugMode) {
                twainHost = new TwainHostImpl(this);
            }
            else {
                twainHost = new TwainDebugHostImpl(this);          
            }
            var processor = new Protocol.TwainHost.Processor(twainHost);

            // A null or empty dataPipeName falls back to the fixed default pipe name, so both
            // sides must agree on it.
            var pipeName = string.IsNullOrEmpty(dataPipeName) ? "BrokerPipeEndpoint" : dataPipeName;
            var serverTransport = new TNamedPipeServerTransport(pipeName);

            var server = new Thrift.Server.TThreadPoolServer(processor, serverTransport);
            server.Serve();
        }

        public static class TwainPlatform
        {
            public static readonly string  Twain32 = "twain_32";
            public static readonly string  Twain64 = "twain_64";
        }


        public static string GetDefaultDataSourceLocation( int index)
        {            
            var fi = new System.IO.FileInfo( typeof(RequestBroker).Assembly.Location);
            // Builds the per-index data source file name beside this assembly. For example, index
            // 1 gives "<assembly folder>\" plus the fixed prefix, then "1.ds".
            return  System.IO.Path.Combine( fi.Directory.FullName, evtelioScanner + index.ToString() + ".ds"); 
        }

        public static void InstallDataSources( int startFrom, int amount, string targetDir, string[] files)
        {
            // Simple pattern "Dir"\"*": means that that we want to copy all files from the directory path given to this folder
            if ((files.Length == 1) && files[0].EndsWith(@"\*")) {
                var path = System.IO.Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Windows), targetDir, files[0]);
                files = Directory.GetFiles(path.Remove(path.Length - 1, 1));
            }

            // amount is an end bound, not a count: startFrom 2 with amount 4 installs indices 2
            // and 3, and startFrom >= amount installs nothing.
            for (var i = startFrom; i < amount; ++i)
            {
                InstallDataSource( i, targetDir, files); 
            }
        }

        private static void InstallDataSource( int index, string targetDir, string[] files)
        {
            // the folder we are going to have here: Win + targetDir
            var baseFolder = Environment.GetFolderPath( Environment.SpecialFolder.Windows);
            baseFolder = System.IO.Path.Combine( baseFolder, targetDir);
            
            // Only the target system folder must already exist. The per-index subfolder is created
            // on demand, and CreateDirectory does nothing if it is already there.
            if ( !System.IO.Directory.Exists( baseFolder))
                throw new System.IO.FileNotFoundException( string.Format("system {0} folder was not found", targetDir)); 

            // create our folder
            var folder = System.IO.Path.Combine( baseFolder, evtelioScanner + index.ToString());
            System.IO.Directory.CreateDirectory( folder);

            foreach( var file in files) {
                var fileName = System.IO.Path.GetFileName( file);
                var targetPath = string.Empty;
                var ext = System.IO.Path.GetExtension( file).ToLower();
                if ( ext == ".ds") {
                    // parse the index
                    var nameOnly = System.IO.Path.GetFileNameWithoutExtension( file);
                    // Strips trailing digit characters ('0' to '9'), then appends the index. For
                    // example, "name12.ds" at index 5 is copied as "name5.ds", so each installed
                    // copy carries its own index.
                    nameOnly = nameOnly.TrimEnd( Enumerable.Range( 48, 10).Select(c => (char)c).ToArray()); 
                    nameOnly += index.ToString() + ".ds";
                    targetPath = System.IO.Path.Combine( folder, nameOnly);      
                }   
                else {
                    targetPath = System.IO.Path.Combine( folder, fileName); 
                }

                // Overwrites existing files, so installing again refreshes the copies instead of
                // failing.
                System.IO.File.Copy( file, targetPath, true);  
            }
            
        }

        public UserSession RegisterSession(int sessionId, string remoteToken)
        {
            UserSession session = new UserSession( sessionId, remoteToken);
            // Dictionary.Add throws on a duplicate token, so registering the same token twice
            // fails and keeps the first session.
            lock (sessions)
                sessions.Add(remoteToken, session);
            logger.InfoFormat("New session was registered ID={0} token={1}", sessionId, remoteToken);
            return session;
        }

        public UserSession RegisterSession(int sessionId)
        {
            string token = Guid.NewGuid().ToString();
            return RegisterSession(sessionId, token);
        }

        /// <summary>
        /// Removes only the first session whose SessionId matches. Returning right after Remove
        /// avoids continuing an enumeration over a changed dictionary.
        /// </summary>
        void ISessionManager.UnregisterSession(int sessionId)
        {
            logger.InfoFormat("Unregister session ID={0} ", sessionId);
            lock (sessions)
            foreach (var kv in sessions)
            {
                if (kv.Value.SessionId == sessionId)
                {
                    sessions.Remove(kv.Key);
                    logger.InfoFormat("Session ID={0} found and removed", sessionId);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown token. A null token makes TryGetValue throw instead.
        /// </summary>
        UserSession ISessionManager.GetSession(string sessionToken)
        {
            UserSession foundSession = null;
            lock (sessions)
                sessions.TryGetValue(sessionToken, out foundSession);

            return foundSession;
        }

        /// <summary>
        /// Returns the first session with this id, or null. If several sessions share an id,
        /// dictionary order decides which one is returned.
        /// </summary>
        public UserSession FindSession(int localSessionId)
        {
            lock (sessions)
            foreach( var kv in sessions) {
                if ( kv.Value.SessionId == localSessionId)
                    return kv.Value; 
            }

            return null;
        }

        /// <summary>
        /// Shutting the session down wakes any GetNextAction waiter, which then answers SHUTDOWN.
        /// The session stays in the table until UnregisterSession is called.
        /// </summary>
        public void OnSessionLogoff(int sessionId)
        {
            var session = FindSession(sessionId);
            if (session != null)
                session.Shutdown();
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(RequestBroker));
    }
}
