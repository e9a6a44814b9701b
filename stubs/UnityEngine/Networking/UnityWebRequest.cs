// Stand-in for UnityEngine.Networking.UnityWebRequest: real HTTP GETs, done at once; ROYALE_WEB redirects every request.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] bytes = new byte[0];
        internal string body = "";

        public string text { get { return body; } }
        public byte[] data { get { return bytes; } }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        UnityWebRequestAsyncOperation operation;

        public UnityWebRequest(string url) { this.url = url; }

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public DownloadHandler downloadHandler { get; set; } = new DownloadHandler();
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }

        public static string UnEscapeURL(string s) { return WebUtility.UrlDecode(s); }

        [Obsolete("Use SendWebRequest.  It returns a UnityWebRequestAsyncOperation which contains a reference to the WebRequest object.")]
        public AsyncOperation Send() { return SendWebRequest(); }

        /// <summary>
        /// The request runs to its end before this returns, and a second call gives back the same
        /// finished operation. Unity returns at once and completes the request over later frames.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (operation != null) return operation;
            operation = new UnityWebRequestAsyncOperation { webRequest = this };
            try
            {
                // A GET is sent whatever the method property holds. Unity sends the method that
                // was set.
                using (HttpResponseMessage response = client.GetAsync(Target(url)).GetAwaiter().GetResult())
                {
                    responseCode = (long)response.StatusCode;
                    downloadHandler.bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    downloadHandler.body = System.Text.Encoding.UTF8.GetString(downloadHandler.bytes);
                    if (responseCode >= 400)
                    {
                        isHttpError = true;
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host";
            }
            isDone = true;
            operation.done = true;
            return operation;
        }

        static string Target(string address)
        {
            string web = Environment.GetEnvironmentVariable("ROYALE_WEB");
            if (string.IsNullOrEmpty(web)) return address;
            Uri uri = new Uri(address);
            return web.TrimEnd('/') + uri.PathAndQuery;
        }

        /// <summary>
        /// Does nothing in this stub. In Unity, Abort stops a request that is still in progress.
        /// </summary>
        public void Abort() { }

        public void Dispose() { }
    }
}
