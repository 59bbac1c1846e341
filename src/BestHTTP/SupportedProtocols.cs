namespace BestHTTP
{
    /// <summary>
    /// Selects the request processing's underlying protocol.
    /// </summary>
    public enum SupportedProtocols
    {
        /// <summary>
        /// Not determined.
        /// </summary>
        Unknown,

        /// <summary>
        /// HTTP, including HTTPS.
        /// </summary>
        HTTP,

        /// <summary>
        /// <seealso href="https://tools.ietf.org/html/rfc6455">websocket protocol</seealso>
        /// </summary>
        WebSocket,

        /// <summary>
        /// <seealso href="https://www.w3.org/TR/eventsource/">Server-Sent Events</seealso>
        /// </summary>
        ServerSentEvents
    }
}
