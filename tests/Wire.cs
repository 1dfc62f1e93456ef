/*
 * Starts a RequestBroker on a free TCP port and a uniquely named pipe, then connects a
 * binary-protocol client to each of its two services. Open retries because the broker's servers
 * may not be listening yet right after Start returns.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Protocol;
using RequestBrokerLib;
using Thrift.Protocol;
using Thrift.Transport;

namespace Tests
{
    /// <summary>A started broker and clients of both its services, over real transports.</summary>
    public class Broker
    {
        /// <summary>
        /// Shared by all instances and incremented atomically, so the first id handed out is 101.
        /// </summary>
        private static int lastSessionId = 100;

        public readonly RequestBroker Manager;
        public readonly BrokerHost.Client Host;
        public readonly TwainHost.Client Twain;

        public Broker(bool debugMode)
        {
            var port = FreePort();
            // The GUID keeps each broker's pipe name distinct.
            var pipe = "test-" + Guid.NewGuid();
            Manager = new RequestBroker(debugMode, null, new TServerSocket(port), "slot", pipe);
            Manager.Start();
            Host = new BrokerHost.Client(Open(new TSocket("localhost", port)));
            Twain = new TwainHost.Client(Open(new TNamedPipeClientTransport(pipe)));
        }

        public static int NextSessionId()
        {
            return Interlocked.Increment(ref lastSessionId);
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose an unused port, which is read back and released for the
            // broker to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Opens the transport once its server listens.</summary>
        public static TProtocol Open(TTransport transport)
        {
            // Makes 101 attempts 100 ms apart; the last failure is not caught and propagates.
            for (var i = 0; ; i++) {
                try {
                    transport.Open();
                    return new TBinaryProtocol(transport);
                } catch (TTransportException) when (i < 100) {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
