// Stand-in for the product's licence/account server: command-line host of StandInServer (the licence part
// always refuses; the account part is a plain sign-in stand-in). Runs until Ctrl+C or the process is stopped.
using System;
using System.Threading;

namespace LicenceServer;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 8765;
        string data = "data", updates = null, secret = null;
        for (int i = 0; i < args.Length; i++)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--port": port = int.Parse(value); i++; break;
                case "--data": data = value; i++; break;
                case "--updates": updates = value; i++; break;
                case "--secret": secret = value; i++; break;
                default:
                    Console.Error.WriteLine("usage: mono LicenceServer.exe [--port 8765] [--data <folder for uploaded logs>] [--updates <folder served under /updates/>] [--secret <client verification secret>]");
                    return args[i] == "--help" ? 0 : 2;
            }
        }

        using (StandInServer server = new StandInServer(port, data, updates, secret))
        using (ManualResetEvent stop = new ManualResetEvent(false))
        {
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            server.Start();
            stop.WaitOne();
        }

        return 0;
    }
}
