// Starts the web API stand-in by hand: mono WebApiStandIn.exe [port] [data folder] [log folder]
using System;
using System.IO;
using System.Threading;

namespace WebApiStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string home = AppDomain.CurrentDomain.BaseDirectory;
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(home, "data");
            string logDir = args.Length > 2 ? args[2] : Path.Combine(home, "log");
            using (var server = new StandInServer(port, dataDir, logDir))
            {
                server.Start();
                Console.WriteLine("Web API stand-in listening on " + server.BaseUrl + " (logs in " + logDir + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
