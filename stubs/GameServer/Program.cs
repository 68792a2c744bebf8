// The game-server stand-in: the program. Settings are NAME=value arguments or environment variables (an argument wins).
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (eq > 0)
                    Environment.SetEnvironmentVariable(arg.Substring(0, eq), arg.Substring(eq + 1));
            }

            using (var server = new Server(Setting("GAME_SERVER_PORT", 8811), Setting("GAME_SERVER_HTTP_PORT", 8812),
                Environment.GetEnvironmentVariable("GAME_SERVER_TABLES") ?? "Player/Tables"))
            {
                Console.WriteLine("[GameServer] game server on {0}, server list at {1}serverlist.txt, voice clips at {2}", server.Address, server.HttpRoot, server.VoiceUrl);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
                stop.Wait();
            }
            return 0;
        }

        static int Setting(string name, int byDefault)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? byDefault : int.Parse(value);
        }
    }
}
