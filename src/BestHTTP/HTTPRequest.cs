using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using BestHTTP.Connections;
using BestHTTP.Extensions;
using BestHTTP.Logger;
namespace BestHTTP
{
    #region Custom Types

    /// <summary>
    /// Callback type declaration for the request finished event.
    /// </summary>
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    /// <summary>
    /// Callback type declaration for progress report events.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, long downloaded, long downloadLength);

    /// <summary>
    /// Callback type declaration for the upload progress report event.
    /// </summary>
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);

    /// <summary>
    /// Callback declaration for the OnBeforeRedirectoin event. If it returns false the redirection is cancelled.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);

    /// <summary>
    /// Called just before the headers will be sent to the server.
    /// </summary>
    public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);

    /// <summary>
    /// Called for every header when enumerating the request's headers.
    /// </summary>
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);
    #endregion

    #region Internal Enums

    /// <summary>
    /// Keeps track of the current status of the connection .
    /// </summary>
    enum HTTPConnectionStates : int
    {
        // It's the initial state
        Initial,

        // Connection is processing the HTTP request.
        Processing,

        // Engine redirected it and now we are waiting for the new response
        Redirected,

        // The Response object upgraded itself to a protocol different than HTTP and It waits to be closed.
        Upgraded,

        // We have a response and it's said that we have to close it
        WaitForProtocolShutdown,

        // We have a response and we have to remove the HTTPConnection object
        WaitForRecycle,

        // In the middle of the recycle process.
        Free,

        // Abort requested
        AbortRequested,

        // The connection timed out.
        TimedOut,

        /// <summary>
        /// Closed is the last state and has the highest value, 9, since the states are numbered in
        /// declaration order from Initial at 0. Anything that compares these states by number
        /// depends on this order, including TimedOut at 8 and AbortRequested at 7.
        /// </summary>
        Closed,
    }

    /// <summary>
    /// Receives the ConnectionBase that the callback concerns. Declared without an access modifier,
    /// so like the surrounding enums it is internal to this assembly and cannot appear in public
    /// signatures.
    /// </summary>
    delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);

    /// <summary>
    /// Represents the stored retry cause.
    /// </summary>
    enum RetryCauses
    {
        /// <summary>
        /// The retry is not caused by any known exception.
        /// </summary>
        None,

        /// <summary>
        /// A new connection should be established, possibly with an alternate address.
        /// </summary>
        Reconnect,

        /// <summary>
        /// The connection should be reestablished with authentication information.
        /// </summary>
        Authenticate,

        /// <summary>
        /// The connection should be restablished with proxy-authentication information.
        /// </summary>
        ProxyAuthenticate
    }
    #endregion

}
