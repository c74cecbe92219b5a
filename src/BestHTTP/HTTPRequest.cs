using System;
using System.Collections.Generic;

using BestHTTP.Cookies;
using BestHTTP.Forms;

namespace BestHTTP
{
    /// <summary>
    /// Progress information for the download.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength);

    /// <summary>
    /// This events is fired after whole request finished. Response will be null if an error occurred!
    /// </summary>
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    /// <summary>
    /// Use this on to get a list of header with their values.
    /// </summary>
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);

    /// <summary>
    /// Progress information for the upload.
    /// </summary>
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);

    /// <summary>
    /// Receives the request itself, the one argument passed in before its headers are sent.
    /// </summary>
    public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);

    /// <summary>
    /// Returns a bool and gets the redirect target as a Uri along with the response.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);

    /// <summary>
    /// Internal, so only code inside this assembly can declare or subscribe handlers of this type.
    /// </summary>
    internal delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);
}
