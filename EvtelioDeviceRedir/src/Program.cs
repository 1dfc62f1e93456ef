using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using RequestBrokerLib;

namespace Evtelio.DeviceRedir
{
    public static class Program
    {
        /// <summary>
        /// Runs the service: BrokerHost on TCP port 9090 and TwainHost on the default pipe, with the
        /// session of this process registered. "-debug" serves the test scanner at index 0.
        /// </summary>
        public static void Main(string[] args)
        {
            log4net.Config.BasicConfigurator.Configure();
            var broker = new RequestBroker(args.Contains("-debug"), null, null, "EvtelioUserSession", null);
            broker.RegisterSession(Process.GetCurrentProcess().SessionId);
            ServiceBase.Run(new BrokerService(broker, broker));
        }
    }
}
