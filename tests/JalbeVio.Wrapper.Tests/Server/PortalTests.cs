using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Defibrillators.Pdf;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.HttpClients.Services;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Server
{
    /// <summary>
    /// The app's own HTTP services against the running portal stand-in.
    /// </summary>
    [Collection("Server")]
    public class PortalTests
    {
        private class InfoService : HttpService
        {
            public InfoService(string apiUrl) : base(apiUrl + "/api/info")
            {
            }

            public Task<Dictionary<string, string>> Get() => HttpGet<Dictionary<string, string>>();
        }

        private class PdfConfig : IPdfGeneratorConfig
        {
            public string DeviceId => "TESTDEVICE";
            public string ApiUrl => ServerFixture.ApiUrl;
            public string IdentityUrl => ServerFixture.IdentityUrl;
        }

        [Theory]
        [InlineData(true, "supervisor", null)]
        [InlineData(true, "wrong", "invalid_grant")]
        [InlineData(false, "supervisor", "discovery document failed")]
        public async Task GetNewTokenGivesTokenOrTheError(bool identityUp, string password, string error)
        {
            var tokenUrl = identityUp ? ServerFixture.IdentityUrl : $"https://localhost:{ServerFixture.FreePort()}";
            var service = new IdentityHttpService(new IdentityCredentials { TokenUrl = tokenUrl, ClientId = "YOUR_CLIENT_ID", Username = "supervisor", Password = password });

            var token = await service.GetNewToken();

            if (error == null)
            {
                Assert.False(token.HasError, token.ErrorMessage);
                Assert.False(string.IsNullOrEmpty(token.TokenResponse.AccessToken));
                Assert.InRange(token.ExpirationDate, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));
            }
            else
            {
                Assert.True(token.HasError);
                Assert.Contains(error, token.ErrorMessage);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task HttpGetReadsTheAnswerOrNullWhenServerIsDown(bool serverUp)
        {
            var apiUrl = serverUp ? ServerFixture.ApiUrl : $"https://localhost:{ServerFixture.FreePort()}";

            var info = await new InfoService(apiUrl).Get();

            if (serverUp)
            {
                Assert.False(string.IsNullOrEmpty(info["version"]));
            }
            else
            {
                Assert.Null(info);
            }
        }

        [Fact]
        public async Task HttpPdfGeneratorReturnsThePdfOfThePostedRecords()
        {
            var records = new List<SummaryRecord>
            {
                new SummaryRecord("20211250666", "ABC", DateTime.Now, "Shock", "200J"),
                new SummaryRecord("20211250666", "ABC", DateTime.Now.AddMinutes(1), 120, 80, 98, 72, 36.8)
            };

            var pdf = await new HttpPdfGenerator(new PdfConfig()).CreateDefibrillatorSummary(records, null);

            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(pdf, 0, 5));
            Assert.Contains("%%EOF", Encoding.ASCII.GetString(pdf, pdf.Length - 8, 8));
        }
    }
}
