/*
 * Contract for sending GET and POST requests and getting back the raw HTTP responses.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace NorvoTia.Core
{
    public interface IHttpService
    {
        Task<HttpResponseMessage> GetAsync(string url);
        Task<HttpResponseMessage> PostAsync(string url, HttpContent httpContent);
    }
}
