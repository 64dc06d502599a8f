/*
 * A thin wrapper that forwards GET and POST requests to one HttpClient per instance. It returns
 * the raw response without checking the status code.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using NorvoTia.Core;

namespace NorvoTia.Services
{
    public class HttpService : IHttpService
    {
        readonly HttpClient _httpClient;
        public HttpService()
        {
            _httpClient = new HttpClient();
        }
        public async Task<HttpResponseMessage> GetAsync(string url)
        {
            return await _httpClient.GetAsync(url);
        }

        public async Task<HttpResponseMessage> PostAsync(string url, HttpContent httpContent)
        {
            return await _httpClient.PostAsync(url, httpContent);
        }
    }
}
