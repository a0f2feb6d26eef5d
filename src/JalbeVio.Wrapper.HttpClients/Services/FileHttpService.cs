/*
 * Uploads a local file to the API's temporary-files endpoint in 2 MiB pieces. SendFile first reads
 * the whole file into FlowChunk objects, then starts one SendHttpFileAsync per chunk and waits for
 * all of them together, so chunks are sent concurrently and may arrive in any order. Each chunk
 * request fetches its own token from the identity service and posts a multipart form of the flow
 * fields plus the chunk bytes with a bearer header. It then passes the response to
 * ProcessResponseMessage, which logs any status other than 200, 201 or 204 with its body and
 * headers and throws, failing the whole SendFile call.
 */
using JalbeVio.Wrapper.HttpClients.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using NLog;
using IdentityModel.Client;

namespace JalbeVio.Wrapper.HttpClients.Services
{
    public class FileHttpService : IFileHttpService
    {
        /// <summary>
        /// Supplies a fresh bearer token for every chunk request; nothing is cached here.
        /// </summary>
        private readonly IIdentityHttpService _identityHttpService;
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public FileHttpService(IIdentityHttpService identityHttpService)
        {
            _identityHttpService = identityHttpService;
        }

        /// <summary>
        /// Builds a multi-line log text: message, status and body, then one tab-indented line per
        /// header, with several values of the same header joined by CRLF.
        /// </summary>
        private StringBuilder CreateResponseMessageErrorString(string message, HttpStatusCode statusCode, string badRequestResponse, Dictionary<string, IEnumerable<string>> contentHeaders)
        {
            var result = new StringBuilder();
            result.AppendLine("Message : " + message);
            result.AppendLine($"StatusCode : {statusCode}");
            result.AppendLine("BadRequestResponse : " + badRequestResponse);
            result.AppendLine("ContentHeaders");
            foreach (var key in contentHeaders.Keys)
            {
                var value = string.Join("\r\n", contentHeaders[key]);
                result.AppendLine("\t" + key + " : " + value);
            }

            return result;
        }

        /// <summary>
        /// Returns normally only for 200 OK, 201 Created and 204 No Content; a null response and
        /// every other status throw. The thrown message carries only the status code, so the body
        /// and headers can be found only in the log.
        /// </summary>
        private async Task ProcessResponseMessage(HttpResponseMessage response)
        {

            if (response == null)
            {
                throw new Exception("No response");
            }
            var status = (int)response.StatusCode;

            // HttpClient keeps response headers and content headers in separate collections, so
            // they are merged into one dictionary for the log text.
            var responseHeaders =
                response.Headers.ToDictionary(h => h.Key, h => h.Value);

            if (response.Content?.Headers != null)
            {
                var contentHeaders = response.Content.Headers.ToDictionary(h => h.Key, h => h.Value);
                // ToDictionary throws on a repeated key, so this merge relies on the two header
                // sets having distinct names.
                responseHeaders = Enumerable.Concat(responseHeaders, contentHeaders).ToDictionary(h => h.Key, h => h.Value);
            }

            switch (status)
            {
                case (int)HttpStatusCode.OK:
                    break;
                case (int)HttpStatusCode.Created:
                    break;
                case (int)HttpStatusCode.NoContent:
                    break;
                case (int)HttpStatusCode.BadRequest:
                    {
                        // The body is read before logging so that it appears in the error text;
                        // when there is no content, a placeholder is logged instead.
                        var responseBadRequest = response.Content == null ? "No Response Content" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // If building or writing the log text fails, the exception message and a
                        // second description are logged, and the request still fails with the
                        // exception below.
                        try
                        {
                            Logger.Error(CreateResponseMessageErrorString("A server side error occurred.",
                                response.StatusCode,
                                responseBadRequest,
                                responseHeaders).ToString());
                        }
                        catch (Exception exception)
                        {
                            Logger.Error(exception.Message);
                            Logger.Error(CreateResponseMessageErrorString("Could not deserialize the response body.",
                                response.StatusCode,
                                responseBadRequest,
                                responseHeaders).ToString());
                        }
                        throw new Exception(string.Format("ResponseStatusCode : {0}", response.StatusCode));
                    }
                // 401 and 403 take the same path as 400: log the details, then throw.
                case (int)HttpStatusCode.Unauthorized:
                    {
                        var responseServerSideError = response.Content == null ? "No Response Content" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        try
                        {
                            Logger.Error(CreateResponseMessageErrorString("A server side error occurred.",
                                response.StatusCode,
                                responseServerSideError,
                                responseHeaders).ToString());
                        }
                        catch (Exception exception)
                        {
                            Logger.Error(exception.Message);
                            Logger.Error(CreateResponseMessageErrorString("Could not deserialize the response body.",
                                response.StatusCode,
                                responseServerSideError,
                                responseHeaders).ToString());
                        }
                        throw new Exception(string.Format("ResponseStatusCode : {0}", response.StatusCode));
                    }
                case (int)HttpStatusCode.Forbidden:
                    {
                        var responseServerSideError = response.Content == null ? "No Response Content" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        try
                        {
                            Logger.Error(CreateResponseMessageErrorString("A server side error occurred.",
                                response.StatusCode,
                                responseServerSideError,
                                responseHeaders).ToString());
                        }
                        catch (Exception exception)
                        {
                            Logger.Error(exception.Message);
                            Logger.Error(CreateResponseMessageErrorString("Could not deserialize the response body.",
                                response.StatusCode,
                                responseServerSideError,
                                responseHeaders).ToString());
                        }
                        throw new Exception(string.Format("ResponseStatusCode : {0}", response.StatusCode));
                    }
                case (int)HttpStatusCode.InternalServerError:
                    {
                        var responseServerSideError = response.Content == null ? "No Response Content" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        try
                        {
                            Logger.Error(CreateResponseMessageErrorString("A server side error occurred.",
                                response.StatusCode,
                                responseServerSideError,
                                responseHeaders).ToString());
                        }
                        catch (Exception exception)
                        {
                            Logger.Error(exception.Message);
                            Logger.Error(CreateResponseMessageErrorString("Could not deserialize the response body.",
                                response.StatusCode,
                                responseServerSideError,
                                responseHeaders).ToString());
                        }
                        throw new Exception(string.Format("ResponseStatusCode : {0}", response.StatusCode));
                    }
                // Reached by any status not listed above, including 2xx codes other than 200, 201
                // and 204 (for example 202 Accepted) and statuses such as 404.
                default:
                    {
                        var responseData = response.Content == null ? "No Response Content" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        Logger.Error(CreateResponseMessageErrorString(string.Format("The HTTP status code ({0}) of the response was not expected.", response.StatusCode),
                            response.StatusCode,
                            responseData,
                            responseHeaders).ToString());
                        throw new Exception(string.Format("ResponseStatusCode : {0}", response.StatusCode));
                    }
            }

        }

        /// <summary>
        /// The whole file is read into memory before the first request is sent, so memory use grows
        /// with file size. An empty file yields no chunks, sends nothing and completes without
        /// error. The path must name an existing readable file, since FileInfo.Length and OpenRead
        /// throw otherwise.
        /// </summary>
        public async Task SendFile(string fileIdentifier, string path, Models.EndPoint endPoint)
        {
            // 2 MiB is 2,097,152 bytes per chunk; only the last chunk may be smaller.
            var chunkSize = 2 * 1024 * 1024;
            var fileInfo = new FileInfo(path);
            var totalSize = fileInfo.Length;
            var tasks = new List<Task>();
            var chunks = new List<FlowChunk>();

            using (var stream = fileInfo.OpenRead())
            {
                var destPos = totalSize;
                var currentChunkSize = 0;
                var counter = 1;
                // Rounded up: a 5,242,880-byte file gives 2.5, so 3 chunks of 2,097,152, 2,097,152
                // and 1,048,576 bytes.
                var totalChunk = Convert.ToInt32(Math.Ceiling(totalSize / (double)chunkSize));
                // destPos counts the bytes not yet assigned to a chunk. In the 5 MiB example it
                // goes 5,242,880, 3,145,728, 1,048,576, then −1,048,576, which ends the loop after
                // three chunks.
                while (destPos > 0)
                {
                    // The cast stays in int range because in that branch destPos is at most
                    // chunkSize.
                    currentChunkSize = (destPos > chunkSize) ? chunkSize : (int)destPos;
                    // Chunk numbers start at 1, and every chunk repeats the file-level fields
                    // because each one is sent as an independent request.
                    var newChunk = new FlowChunk
                    {
                        ChunkNumber = counter,
                        ChunkSize = currentChunkSize,
                        TotalChunks = totalChunk,
                        TotalSize = totalSize,
                        Identifier = fileIdentifier,
                        FileName = fileInfo.Name,
                        FileBytes = new byte[currentChunkSize],
                        FileMediaType = "text/plain"
                    };
                    chunks.Add(newChunk);

                    // Each read ends before the next starts, and is repeated until the chunk is
                    // full (or the file ends).
                    int read = 0, count;
                    while (read < currentChunkSize && (count = await stream.ReadAsync(newChunk.FileBytes, read, currentChunkSize - read)) > 0)
                        read += count;
                    counter++;
                    destPos -= chunkSize;
                }


                await Task.WhenAll(tasks);
                tasks.Clear();

                // All requests start before any is awaited, so every chunk is in flight at once
                // with no limit; Task.WhenAll waits for all of them and then rethrows the first
                // failure.
                chunks.ForEach(chunk =>
                {
                    tasks.Add(SendHttpFileAsync(chunk, endPoint));
                });

                await Task.WhenAll(tasks);
            }
        }


        /// <summary>
        /// Each call asks the identity service for a brand-new token, so a file of N chunks
        /// triggers N token requests, each with its own discovery fetch in IdentityHttpService. A
        /// token with HasError becomes an exception carrying its message.
        /// </summary>
        private async Task SendHttpFileAsync(FlowChunk chunk, Models.EndPoint endPoint)
        {
            var token = await _identityHttpService.GetNewToken();

            if (token.HasError)
            {
                throw new Exception(token.ErrorMessage);
            }

            var chunkJson = JsonConvert.SerializeObject(chunk);

            var byteArray = Encoding.UTF8.GetBytes(chunkJson);

            using (var memoryStream = new MemoryStream(byteArray))
            {
                using (var request = new HttpRequestMessage())
                {
                    // A fresh GUID per request serves as the boundary that separates the form
                    // parts.
                    var boundary = Guid.NewGuid().ToString() ?? "";

                    var requestContent = new MultipartFormDataContent(boundary);

                    // MultipartFormDataContent's default header quotes the boundary; replacing it
                    // without validation sends the boundary unquoted.
                    requestContent.Headers.Remove("Content-Type");

                    requestContent.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary);

                    // Every chunk sends the same six flow fields, each as its own form part;
                    // Identifier and FileName must not be null, since calling ToString on them
                    // would throw.
                    var parameters = new NameValueCollection
                    {
                        {"flowchunknumber", chunk.ChunkNumber.ToString()},
                        {"flowchunksize", chunk.ChunkSize.ToString()},
                        {"flowtotalsize", chunk.TotalSize.ToString() },
                        {"flowidentifier", chunk.Identifier.ToString() },
                        {"flowfilename", chunk.FileName.ToString()},
                        {"flowtotalchunks", chunk.TotalChunks.ToString()}
                    };

                    foreach (string key in parameters.Keys)
                    {
                        AddFormFieldString(requestContent, key, parameters[key]);
                    }

                    // The chunk bytes go last, as a part named "file" carrying the chunk's media
                    // type.
                    AddFormFieldBytes(requestContent, "file", chunk.FileBytes, chunk.FileMediaType);


                    request.Content = requestContent;
                    request.Method = HttpMethod.Post;
                    // Plain concatenation is used, so ApiRoot must be an absolute address ending
                    // with a slash for the path to join correctly; UriKind.Absolute throws on a
                    // relative one.
                    request.RequestUri = new Uri(endPoint.ApiRoot + "api/files/temporaryfiles", UriKind.Absolute);


                    // A new HttpClient per chunk, disposed after the response is handled, so the
                    // bearer header set on it applies only to this request.
                    using (var client = new HttpClient())
                    {
                        client.SetBearerToken(token.TokenResponse.AccessToken);

                        using (var response = await client.SendAsync(request))
                        {
                            // Runs inside the using blocks so the response body can still be read
                            // for logging.
                            await ProcessResponseMessage(response);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Writes the value into a memory stream and adds it as a form part under the given name.
        /// The writer is flushed but not disposed, because disposing it would close the stream the
        /// content still has to read. The position is rewound so the part is sent from its start,
        /// using StreamWriter's default UTF-8 encoding without a BOM.
        /// </summary>
        private void AddFormFieldString(MultipartFormDataContent requestContent, string name, string value)
        {
            var stream = new MemoryStream();
            var streamWriter = new StreamWriter(stream);
            streamWriter.Write(value);
            streamWriter.Flush();
            stream.Position = 0;

            requestContent.Add(new StreamContent(stream), name);
        }


        /// <summary>
        /// Wraps the byte array as a form part. Parsing octet-stream only creates the Content-Type
        /// header, and its media type is then overwritten with mimeType, so from SendFile each file
        /// part is labelled text/plain.
        /// </summary>
        void AddFormFieldBytes(MultipartFormDataContent requestContent, string name, byte[] value, string mimeType)
        {
            var stream = new MemoryStream(value) { Position = 0 };
            var streamContent = new StreamContent(stream);

            streamContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");
            streamContent.Headers.ContentType.MediaType = mimeType;

            requestContent.Add(streamContent, name);
        }
    }
}
