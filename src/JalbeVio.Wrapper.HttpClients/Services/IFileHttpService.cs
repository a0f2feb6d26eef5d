/*
 * Contract for uploading a file in chunks under a given identifier to an endpoint.
 */
using JalbeVio.Wrapper.HttpClients.Models;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.HttpClients.Services
{
    public interface IFileHttpService
    {
        Task SendFile(string fileIdentifier, string path, EndPoint endPoint);
    }
}
