/*
 * Base for JSON HTTP clients bound to one URL. Each instance owns one HttpClient reused for every
 * call; HttpGet and HttpPost send the request and hand the response to ReadResponseMessage, which
 * deserializes JSON on success. Every failure (network error, non-success status, empty body, bad
 * JSON) is swallowed and returns default(T), which is null for reference types despite the new()
 * constraint.
 */
using JalbeVio.Wrapper.HttpClients.Utils;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.HttpClients.Services
{
    public abstract class HttpService
    {
        /// <summary>
        /// Responses larger than 256,000 bytes make the read fail, and these methods turn that into
        /// a default result.
        /// </summary>
        protected readonly HttpClient HttpClient = new HttpClient
        {
            MaxResponseContentBufferSize = 256000
        };

        public HttpService(string url)
        {
            Url = url;
        }

        protected string Url { get; set; }

        /// <summary>
        /// Convert the response message to given object type
        /// </summary>
        protected async Task<T> HttpGet<T>(object queryStringObject = null) where T : new()
        {
            // Setting Query replaces any query string already in Url; a null object gives an empty
            // query instead of calling ToQueryString, which throws on null.
            var builder = new UriBuilder(Url)
            {
                Query = queryStringObject?.ToQueryString() ?? ""
            };

            try
            {
                var response = await HttpClient.GetAsync(builder.Uri);
                return await this.ReadResponseMessage<T>(response);
            }
            catch (Exception)
            {
                // failed
            }

            return default(T);
        }

        /// <summary>
        /// Post the given object as JSON and convert the response message to type TResult
        /// </summary>
        protected async Task<TResult> HttpPost<T, TResult>(T objectToPost) where TResult : new()
        {
            var uri = new Uri(Url);

            var postData = new StringContent(JsonConvert.SerializeObject(objectToPost), Encoding.UTF8, "application/json");

            try
            {
                var response = await HttpClient.PostAsync(uri, postData);
                return await this.ReadResponseMessage<TResult>(response);
            }
            catch (Exception)
            {
                // failed
            }

            return default(TResult);
        }

        protected async Task<T> ReadResponseMessage<T>(HttpResponseMessage response) where T : new()
        {
            // Needs a 2xx status and a body that is not blank, otherwise default(T) is returned.
            if (response.IsSuccessStatusCode && response.Content != null)
            {
                var responseContent = await response.Content.ReadAsStringAsync();

                if (!string.IsNullOrWhiteSpace(responseContent))
                {
                    try
                    {
                        return JsonConvert.DeserializeObject<T>(responseContent);
                    }
                    catch (Exception)
                    {
                        // failed
                    }
                }
            }

            return default(T);
        }
    }
}
