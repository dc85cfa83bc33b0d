// Stand-in for the game's HTTP server: a small HTTP server on 127.0.0.1 that answers the game's
// requests from reply files (replies/) and serves its resource update (files/). The game's fixed
// config address (http://line1.s1.config.example/...) reaches it through http_proxy; its network
// reply names this server's own address, so later requests come straight here.
//
//   GameServer [--port N] [--replies DIR] [--files DIR] [--keep N] [--maintenance]
//   (or GAMESERVER_PORT, GAMESERVER_REPLIES, GAMESERVER_FILES, GAMESERVER_KEEP)
//
// --port 0 takes a free port. Ready when it prints "listening on http://127.0.0.1:N/".
// GET /__requests lists the last --keep requests (?clear=1 forgets them); /__maintenance?on=1|0
// makes every game request answer er 302 (maintenance) or not.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] _args)
        {
            int tPort = ToInt(Environment.GetEnvironmentVariable("GAMESERVER_PORT"), 8765);
            string tReplies = Environment.GetEnvironmentVariable("GAMESERVER_REPLIES") ?? Path.Combine(AppContext.BaseDirectory, "replies");
            string tFiles = Environment.GetEnvironmentVariable("GAMESERVER_FILES") ?? Path.Combine(AppContext.BaseDirectory, "files");
            int tKeep = ToInt(Environment.GetEnvironmentVariable("GAMESERVER_KEEP"), 200);
            bool tMaintenance = false;
            for (int i = 0; i < _args.Length; i++)
            {
                string tValue = i + 1 < _args.Length ? _args[i + 1] : null;
                switch (_args[i])
                {
                    case "--port": tPort = ToInt(tValue, -1); i++; break;
                    case "--replies": tReplies = tValue; i++; break;
                    case "--files": tFiles = tValue; i++; break;
                    case "--keep": tKeep = ToInt(tValue, -1); i++; break;
                    case "--maintenance": tMaintenance = true; break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--port N] [--replies DIR] [--files DIR] [--keep N] [--maintenance]");
                        return 2;
                }
            }
            if (tPort < 0 || tKeep < 0 || tReplies == null || tFiles == null || !Directory.Exists(tReplies))
            {
                Console.Error.WriteLine("bad option (port " + tPort + ", keep " + tKeep + ", replies " + tReplies + ", files " + tFiles + ")");
                return 2;
            }

            var tResources = new ResourceFiles(tFiles);
            var tGame = new Game(tReplies, tResources, tKeep) { Maintenance = tMaintenance };
            HttpServer tServer;
            try
            {
                tServer = new HttpServer(tPort, tGame.Handle);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:" + tPort + ": " + e.Message);
                return 1;
            }
            tGame.BaseUrl = "http://127.0.0.1:" + tServer.Port + "/";
            tServer.Start();
            Console.WriteLine("replies " + Path.GetFullPath(tReplies) + ", " + tResources.Count + " update files from " + Path.GetFullPath(tFiles));
            Console.WriteLine("listening on " + tGame.BaseUrl);

            var tStop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; tStop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => tStop.Set();
            tStop.Wait();
            tServer.Stop();
            return 0;
        }

        private static int ToInt(string _s, int _default)
        {
            int tValue;
            return int.TryParse(_s, out tValue) ? tValue : _default;
        }
    }
}
