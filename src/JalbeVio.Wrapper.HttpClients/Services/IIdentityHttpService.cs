/*
 * Contract for obtaining a fresh access token, returned as a Token.
 */
using JalbeVio.Wrapper.HttpClients.Models;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.HttpClients.Services
{
    public interface IIdentityHttpService
    {
        Task<Token> GetNewToken();
    }
}
