/*
 * Connection settings for an API: login, customer number and root address.
 */
namespace JalbeVio.Wrapper.HttpClients.Models
{
    public class EndPoint
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int CustomerId { get; set; }
        public string ApiRoot { get; set; }
    }
}
