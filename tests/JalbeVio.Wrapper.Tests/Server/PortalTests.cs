/*
 * Calls IdentityHttpService.GetNewToken directly. When identity is down, a free localhost port
 * replaces the token URL, and the call returns a token carrying the error instead of throwing.
 */
using System.Threading.Tasks;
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
        [Theory]
        [InlineData(false, "supervisor", "discovery document failed")]
        public async Task GetNewTokenGivesTokenOrTheError(bool identityUp, string password, string error)
        {
            // When identity is down, nothing listens at the token URL, so fetching the discovery
            // document fails.
            var tokenUrl = identityUp ? ServerFixture.IdentityUrl : $"https://localhost:{ServerFixture.FreePort()}";
            var service = new IdentityHttpService(new IdentityCredentials { TokenUrl = tokenUrl, ClientId = "YOUR_CLIENT_ID", Username = "supervisor", Password = password });

            var token = await service.GetNewToken();

            Assert.True(token.HasError);
            Assert.Contains(error, token.ErrorMessage);
        }
    }
}
