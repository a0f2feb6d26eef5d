// Stand-in of the Norderel Defigard Touch7 defibrillator: `dotnet run -- [port] [data file]` (or JALBEVIO_TOUCH7_PORT / JALBEVIO_TOUCH7_DATA); listens on 127.0.0.1, default port 50007.
using System;
using System.IO;
using System.Threading;

namespace Stubs.Touch7
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("JALBEVIO_TOUCH7_PORT") ?? "50007");
            var dataPath = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("JALBEVIO_TOUCH7_DATA") ?? Path.Combine(AppContext.BaseDirectory, "touch7-data.json");
            using var server = new Touch7Server(port, dataPath);
            Console.WriteLine($"Touch7 stand-in listening on 127.0.0.1:{server.Port} with {dataPath}. Ctrl+C stops.");
            var stopped = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };
            stopped.Wait();
        }
    }
}
