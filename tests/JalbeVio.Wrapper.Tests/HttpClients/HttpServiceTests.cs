/*
 * Shows that HttpService's GET hands back a running task: a raw TCP listener on a loopback port
 * accepts one connection, waits a second, then writes a hand-built HTTP/1.1 JSON reply that the
 * task later parses.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using JalbeVio.Wrapper.HttpClients.Services;
using JalbeVio.Wrapper.Models;
using Xunit;

namespace JalbeVio.Wrapper.Tests.HttpClients
{
    public class HttpServiceTests
    {
        /// <summary>
        /// Exposes the protected typed GET against the URL that is passed to the base class.
        /// </summary>
        private sealed class InfoClient : HttpService
        {
            public InfoClient(string url) : base(url)
            {
            }

            public Task<InfoModel> Get() => HttpGet<InfoModel>();
        }

        /// <summary>
        /// A GET hands its caller (the UI thread, say) a running task instead of holding it until the
        /// server answers.
        /// </summary>
        [Fact]
        public void HttpGet_ReturnsToItsCallerWhileTheServerAnswers()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint when
            // the URL is built.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var server = Task.Run(async () =>
            {
                using var client = await listener.AcceptTcpClientAsync();
                // The one-second delay keeps the reply pending, so the task cannot have completed
                // when IsCompleted is checked.
                await Task.Delay(1000);
                var body = "{\"version\":\"5.4.2\"}";
                // Content-Length uses the body's character count, which here equals its byte count
                // because the reply is ASCII.
                var reply = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: {body.Length}\r\n\r\n{body}");
                await client.GetStream().WriteAsync(reply);
            });

            var info = new InfoClient($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/api/info").Get();

            Assert.False(info.IsCompleted);
            Assert.Equal("5.4.2", info.Result.Version);
            // Waiting on the server task surfaces any exception it threw.
            server.Wait();
            listener.Stop();
        }
    }
}
