// Stand-in for the engine (Unity): web requests. Real HTTP through HttpClient; a request's
// operation completes on the frame loop, in the first frame after the answer came.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public byte[] data { get; internal set; }

        public string text
        {
            get { return data == null ? null : System.Text.Encoding.UTF8.GetString(data); }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        static readonly List<UnityWebRequest> running = new List<UnityWebRequest>();

        Task<HttpResponseMessage> task;
        UnityWebRequestAsyncOperation operation;

        public string url { get; set; }

        public string method { get; set; }

        public int timeout { get; set; }

        public DownloadHandler downloadHandler { get; set; } = new DownloadHandler();

        public long responseCode { get; private set; }

        public string error { get; private set; }

        public bool isDone { get; private set; }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET");
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            operation = new UnityWebRequestAsyncOperation { webRequest = this };
            HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), url);
            System.Threading.CancellationTokenSource cancel = new System.Threading.CancellationTokenSource();
            if (timeout > 0)
                cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            task = client.SendAsync(message, cancel.Token);
            running.Add(this);
            return operation;
        }

        /// <summary>Called by the frame loop: finishes the requests whose answer has come.</summary>
        internal static void Poll()
        {
            foreach (UnityWebRequest r in running.ToArray())
            {
                if (!r.task.IsCompleted)
                    continue;
                running.Remove(r);
                if (r.task.IsCompletedSuccessfully)
                {
                    HttpResponseMessage response = r.task.Result;
                    r.responseCode = (long)response.StatusCode;
                    r.downloadHandler.data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                        r.error = "HTTP/1.1 " + r.responseCode + " " + response.ReasonPhrase;
                }
                else
                    r.error = r.task.IsCanceled ? "Request timeout" : r.task.Exception.InnerException.Message;
                r.isDone = true;
                r.operation.Complete();
            }
        }

        /// <summary>
        /// This does nothing in this stub. In Unity, Dispose releases the request's native
        /// resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
