// Test fixture: runs the portal stand-in (stubs/Server/start.sh) on a copy of its data file unless one already answers, and stops what it started.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Server
{
    /// <summary>
    /// The test process must be started with SSL_CERT_DIR holding $HOME/.aspnet/dev-certs/trust (OpenSSL reads it
    /// natively, so it cannot be set from inside the process).
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public const string ApiUrl = "https://localhost:44389";
        public const string IdentityUrl = "https://localhost:44300";

        /// <summary>
        /// The data file the started server reads on every request; null when a server was already running.
        /// </summary>
        public string DataPath { get; }

        private readonly Process _started;

        public ServerFixture()
        {
            if ((Environment.GetEnvironmentVariable("SSL_CERT_DIR") ?? "").IndexOf(".aspnet/dev-certs/trust", StringComparison.Ordinal) < 0)
            {
                throw new InvalidOperationException("Run the tests with SSL_CERT_DIR=\"$HOME/.aspnet/dev-certs/trust:/usr/lib/ssl/certs\"");
            }
            if (Answers(44389))
            {
                return;
            }

            var serverFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourcePath()), "../../../stubs/Server"));
            var artifacts = Environment.GetEnvironmentVariable("JALBEVIO_SERVER_ARTIFACTS") ?? "/tmp/jalbevio-server";
            DataPath = Path.Combine(Path.GetTempPath(), "jalbevio-server-test-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(Path.Combine(serverFolder, "data.json"), DataPath);

            var start = new ProcessStartInfo("bash", Path.Combine(serverFolder, "start.sh")) { UseShellExecute = false };
            start.Environment["JALBEVIO_SERVER_DATA"] = DataPath;
            start.Environment["JALBEVIO_SERVER_ARTIFACTS"] = artifacts;
            using (var script = Process.Start(start))
            {
                script.WaitForExit();
                if (script.ExitCode != 0)
                {
                    throw new InvalidOperationException("stubs/Server/start.sh failed");
                }
            }
            _started = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(artifacts, "server.pid")).Trim()));
        }

        /// <summary>
        /// A localhost port where nothing listens, for "server down" cases.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Answers(int port)
        {
            try
            {
                using (var client = new TcpClient("localhost", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static string SourcePath([CallerFilePath] string path = null) => path;

        public void Dispose()
        {
            if (_started != null)
            {
                _started.Kill();
                _started.WaitForExit();
                File.Delete(DataPath);
            }
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
