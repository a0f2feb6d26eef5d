/*
 * Settings for requesting an OAuth token: token address, client identity, user login and grant
 * type.
 */
namespace JalbeVio.Wrapper.HttpClients.Models
{
    public class IdentityCredentials
    {
        public string GrantType { get; set; }
        public string TokenUrl { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
