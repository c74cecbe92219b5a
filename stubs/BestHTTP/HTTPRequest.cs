// Stand-in for the BestHTTP plug-in: the request (sent through HTTPManager, answered on the main thread).
using System;
using System.Collections.Generic;

namespace BestHTTP
{
    public enum HTTPRequestStates
    {
        Initial,
        Queued,
        Processing,
        Finished,
        Error,
        Aborted,
        ConnectionTimedOut,
        TimedOut
    }

    public class HTTPRequest
    {
        public Uri Uri { get; set; }

        public HTTPMethods MethodType { get; set; }

        public OnRequestFinishedDelegate Callback { get; set; }

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);

        public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);

        public byte[] RawData { get; set; }

        public HTTPRequestStates State { get; internal set; }

        public HTTPResponse Response { get; internal set; }

        public Exception Exception { get; internal set; }

        public object Tag { get; set; }

        internal readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();

        internal readonly Dictionary<string, List<string>> Headers = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public HTTPRequest(Uri uri) : this(uri, HTTPMethods.Get, null)
        {
        }

        public HTTPRequest(Uri uri, HTTPMethods methodType) : this(uri, methodType, null)
        {
        }

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback)
        {
        }

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            MethodType = methodType;
            Callback = callback;
        }

        public void AddField(string fieldName, string value)
        {
            Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
        }

        public void AddHeader(string name, string value)
        {
            List<string> values;
            if (!Headers.TryGetValue(name, out values))
            {
                values = new List<string>();
                Headers[name] = values;
            }
            values.Add(value);
        }

        public void SetHeader(string name, string value)
        {
            Headers[name] = new List<string> { value };
        }

        public HTTPRequest Send()
        {
            return HTTPManager.SendRequest(this);
        }

        public void Abort()
        {
            HTTPManager.Abort(this);
        }
    }
}
