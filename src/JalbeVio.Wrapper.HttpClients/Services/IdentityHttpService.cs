/*
 * Obtains an access token with the OAuth password grant. GetNewToken first fetches the discovery
 * document from the configured TokenUrl, then posts the username and password to the token
 * endpoint that document names, so every call makes two HTTP requests and nothing is cached.
 * Failures reported in either response come back as a Token with HasError set, while thrown
 * exceptions are logged and rethrown. A LoggingStopWatch times each call and is stopped in the
 * finally block on every path.
 */
using System;
using System.Net.Http;
using JalbeVio.Wrapper.HttpClients.Models;
using IdentityModel.Client;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;
using System.Reflection;

namespace JalbeVio.Wrapper.HttpClients.Services
{
    public class IdentityHttpService : IIdentityHttpService
    {
        private readonly IdentityCredentials _credentials;
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public IdentityHttpService(IdentityCredentials credentials)
        {
            _credentials = credentials;
        }

        public async Task<Token> GetNewToken()
        {
            var stopWatch = new LoggingStopWatch(Logger, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                var discoveryDocument = await GetDiscoveryDocumentAsync();
                // Null means discovery succeeded; a non-null result is an error token that is
                // returned without asking for a token.
                var response = ValidateDiscoveryDocumentResponse(discoveryDocument);
                if (response != null)
                {
                    return response;
                }

                // TokenUrl is only used for discovery; the token request goes to the endpoint the
                // document names.
                var tokeResponse = await RequestNewToken(discoveryDocument.TokenEndpoint);
                return ValidateTokenResponse(tokeResponse);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
            finally
            {
                stopWatch.Stop();
            }

        }

        private async Task<DiscoveryDocumentResponse> GetDiscoveryDocumentAsync()
        {
            using (var client = new HttpClient())
            {
                return await client.GetDiscoveryDocumentAsync(_credentials.TokenUrl);
            }
        }

        private Token ValidateDiscoveryDocumentResponse(DiscoveryDocumentResponse discoveryDocument)
        {
            // Logs the status and raw body at Debug, the exception at Error when the failure was
            // thrown, and the summary at Info, then wraps the summary in an error token.
            if (discoveryDocument.IsError)
            {
                Logger.Debug(discoveryDocument.HttpResponse?.StatusCode.ToString());
                if (!String.IsNullOrEmpty(discoveryDocument.Raw))
                {
                    Logger.Debug(discoveryDocument.Raw);
                }

                if (discoveryDocument.ErrorType == ResponseErrorType.Exception)
                {
                    Logger.Error(discoveryDocument.Exception);
                }

                var message = "Retrieving discovery document failed - " +
                              discoveryDocument.ErrorType.ToString() +
                              " - " + discoveryDocument.Error;

                Logger.Info(message);
                return Token.WithError(message);
            }

            return null;
        }

        private Token ValidateTokenResponse(TokenResponse tokeResponse)
        {
            if (tokeResponse.IsError)
            {
                var message = "Retrieving token failed - " +
                              tokeResponse.ErrorType.ToString() +
                              " - " + tokeResponse.Error +
                              " - " + tokeResponse.ErrorDescription;

                Logger.Info(message);
                return Token.WithError(message);
            }

            // Stamps the token with the local time of receipt, from which Token computes the
            // expiry.
            return new Token(tokeResponse, DateTime.Now);
        }

        private async Task<TokenResponse> RequestNewToken(string tokenEndpoint)
        {
            using (var client = new HttpClient())
            {
                // PostBody sends the client id in the form body instead of in a Basic
                // authorization header.
                return await client.RequestPasswordTokenAsync(new PasswordTokenRequest { Address = tokenEndpoint, ClientId = _credentials.ClientId, ClientCredentialStyle = ClientCredentialStyle.PostBody, UserName = _credentials.Username, Password = _credentials.Password });
            }
        }
    }
}
