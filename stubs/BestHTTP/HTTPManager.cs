// Stand-in for the BestHTTP plug-in: sends requests with .NET's HttpClient and calls back on the frame loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public static class HTTPManager
    {
        private static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { UseCookies = false })
        {
            Timeout = System.Threading.Timeout.InfiniteTimeSpan
        };

        private static readonly ConcurrentQueue<HTTPRequest> finished = new ConcurrentQueue<HTTPRequest>();

        private static readonly ConcurrentDictionary<HTTPRequest, CancellationTokenSource> running = new ConcurrentDictionary<HTTPRequest, CancellationTokenSource>();

        private static HTTPUpdateDelegator delegator;

        /// <summary>Requests sent and not yet called back.</summary>
        public static int PendingCount
        {
            get { return running.Count + finished.Count; }
        }

        /// <summary>Requests sent whose answers have not come in yet.</summary>
        public static int RunningCount
        {
            get { return running.Count - finished.Count; }
        }

        public static HTTPRequest SendRequest(HTTPRequest request)
        {
            EnsureDelegator();
            request.State = HTTPRequestStates.Processing;
            var cts = new CancellationTokenSource(request.Timeout + request.ConnectTimeout);
            running[request] = cts;
            Task.Run(() => Process(request, cts.Token));
            return request;
        }

        internal static void Abort(HTTPRequest request)
        {
            CancellationTokenSource cts;
            if (running.TryGetValue(request, out cts))
            {
                request.State = HTTPRequestStates.Aborted;
                cts.Cancel();
            }
        }

        private static async Task Process(HTTPRequest request, CancellationToken token)
        {
            try
            {
                using (var message = BuildMessage(request))
                using (var answer = await client.SendAsync(message, token).ConfigureAwait(false))
                {
                    var response = new HTTPResponse();
                    response.StatusCode = (int)answer.StatusCode;
                    response.Message = answer.ReasonPhrase;
                    response.Data = await answer.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
                    foreach (var header in answer.Headers)
                    {
                        response.Headers[header.Key] = new List<string>(header.Value);
                    }
                    foreach (var header in answer.Content.Headers)
                    {
                        response.Headers[header.Key] = new List<string>(header.Value);
                    }
                    request.Response = response;
                    request.State = HTTPRequestStates.Finished;
                }
            }
            catch (OperationCanceledException e)
            {
                request.Exception = e;
                if (request.State != HTTPRequestStates.Aborted)
                {
                    request.State = HTTPRequestStates.TimedOut;
                }
            }
            catch (Exception e)
            {
                request.Exception = e;
                request.State = HTTPRequestStates.Error;
            }
            finished.Enqueue(request);
        }

        private static HttpRequestMessage BuildMessage(HTTPRequest request)
        {
            var message = new HttpRequestMessage(ToMethod(request.MethodType), request.Uri);
            if (request.RawData != null)
            {
                message.Content = new ByteArrayContent(request.RawData);
            }
            else if (request.Fields.Count > 0)
            {
                message.Content = new FormUrlEncodedContent(request.Fields);
            }
            foreach (var header in request.Headers)
            {
                if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
                {
                    message.Content.Headers.Remove(header.Key);
                    message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            return message;
        }

        private static HttpMethod ToMethod(HTTPMethods method)
        {
            switch (method)
            {
                case HTTPMethods.Head: return HttpMethod.Head;
                case HTTPMethods.Post: return HttpMethod.Post;
                case HTTPMethods.Put: return HttpMethod.Put;
                case HTTPMethods.Delete: return HttpMethod.Delete;
                case HTTPMethods.Patch: return HttpMethod.Patch;
                case HTTPMethods.Merge: return new HttpMethod("MERGE");
                default: return HttpMethod.Get;
            }
        }

        /// <summary>Calls back every finished request; runs on the main thread from the frame loop.</summary>
        public static void OnUpdate()
        {
            HTTPRequest request;
            while (finished.TryDequeue(out request))
            {
                CancellationTokenSource cts;
                if (running.TryRemove(request, out cts))
                {
                    cts.Dispose();
                }
                var callback = request.Callback;
                if (callback == null)
                {
                    continue;
                }
                try
                {
                    callback(request, request.State == HTTPRequestStates.Finished ? request.Response : null);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static void EnsureDelegator()
        {
            if (delegator == null)
            {
                var go = new GameObject("HTTP Update Delegator");
                delegator = go.AddComponent<HTTPUpdateDelegator>();
                UnityEngine.Object.DontDestroyOnLoad(go);
            }
        }
    }

    public class HTTPUpdateDelegator : MonoBehaviour
    {
        void Update()
        {
            HTTPManager.OnUpdate();
        }
    }
}
