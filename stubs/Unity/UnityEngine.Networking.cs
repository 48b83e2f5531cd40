// Stand-in for Unity's UnityEngine.Networking module: a real HTTP GET through HttpClient, with only
// the members the scripts call. Not Unity's code.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = string.Empty;
    }

    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient Client = new HttpClient();

        private readonly HttpRequestMessage request;

        private UnityWebRequest(string url)
        {
            request = new HttpRequestMessage(HttpMethod.Get, url);
        }

        public static UnityWebRequest Get(string url)
        {
            return new UnityWebRequest(url);
        }

        public long responseCode { get; private set; }
        public bool isHttpError { get; private set; }
        /// <summary>No answer came: refused, unknown host or timeout.</summary>
        public bool isNetworkError { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public void SetRequestHeader(string name, string value)
        {
            request.Headers.TryAddWithoutValidation(name, value);
        }

        /// <summary>Sends the request and returns once the answer is in.</summary>
        public AsyncOperation SendWebRequest()
        {
            try
            {
                // Unlike Unity, where the request runs in the background and a yielded operation
                // finishes later, this stub blocks here on HttpClient.Send.
                using (var response = Client.Send(request))
                {
                    responseCode = (long)response.StatusCode;
                    downloadHandler.text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    isHttpError = responseCode >= 400;
                    if (isHttpError)
                    {
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                isNetworkError = true;
                error = e.Message;
            }
            return new AsyncOperation();
        }

        public void Dispose()
        {
            request.Dispose();
        }
    }
}
