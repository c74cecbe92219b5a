// Stand-in for the game server: starts it on 127.0.0.1 with the port from GAME_SERVER_PORT or the first argument.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
            int port;
            if (string.IsNullOrEmpty(portText) || !int.TryParse(portText, out port))
            {
                Console.Error.WriteLine("usage: GameServer PORT [DATA_DIR]   (or set GAME_SERVER_PORT, GAME_SERVER_DATA)");
                return 2;
            }
            string dataDir = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
            if (string.IsNullOrEmpty(dataDir))
            {
                dataDir = Path.Combine(Environment.CurrentDirectory, "server-data");
            }
            using (var server = GameServer.Start(port, dataDir))
            {
                Console.WriteLine("game server on " + server.Url + " data in " + dataDir);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.Wait();
            }
            return 0;
        }
    }
}
