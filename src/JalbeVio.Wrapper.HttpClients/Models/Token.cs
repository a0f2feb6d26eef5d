/*
 * Pairs an access token response with a locally computed expiry time, or marks a failed token
 * request. The public constructor derives the expiry from the response's lifetime in seconds,
 * while WithError builds a token that has only a message and no response.
 */
using System;
using IdentityModel.Client;
using NLog;

namespace JalbeVio.Wrapper.HttpClients.Models
{
    public class Token
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        private Token()
        {
        }

        public Token(TokenResponse tokenResponse, DateTime? now = null)
        {
            var currentDateTime = now ?? DateTime.Now;

            // With ExpiresIn 3600 and a start time of 10:00, ExpirationDate becomes 11:00.
            ExpirationDate = currentDateTime.AddSeconds(tokenResponse.ExpiresIn);

            TokenResponse = tokenResponse;

            if (Logger.IsEnabled(LogLevel.Info))
            {
                Logger.Info($"currentDateTime: '{currentDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffffff")}'");
                Logger.Info($"TokenResponse.ExpiresIn: '{TokenResponse.ExpiresIn}'");
                Logger.Info($"ExpirationDate: '{ExpirationDate.ToString("yyyy-MM-ddTHH:mm:ss.fffffff")}'");
            }

        }

        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Uses local time, so an expiry of 11:00 reads as about to expire from 10:45 onward; error
        /// tokens keep the default ExpirationDate, so for them this is always true.
        /// </summary>
        public bool IsAboutToExpire => ExpirationDate < DateTime.Now.AddMinutes(15);

        public DateTime ExpirationDate { get; set; }
        public TokenResponse TokenResponse { get; set; }

        public static Token WithError(string errorMessage)
        {
            return new Token
            {
                ErrorMessage = errorMessage,
                HasError = true
            };
        }
    }
}
