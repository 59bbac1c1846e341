namespace BestHTTP
{
    /// <summary>
    /// Supported request methods.
    /// </summary>
    public enum HTTPMethods : byte
    {
        /// <summary>
        /// Requests data from the server.
        /// </summary>
        Get    = 0,

        /// <summary>
        /// The same as the Get, but the server will not send back the response body.
        /// </summary>
        Head   = 1,

        /// <summary>
        /// Sends data to the server
        /// </summary>
        Post   = 2,

        /// <summary>
        /// Sends data to the end point handling it as a modifyable resource. (If supported by the server.)
        /// </summary>
        Put    = 3,

        /// <summary>
        /// It have to be implemented by the server that means that the end point sent with the request have to be handled as a resource, thus it's have to be deleted.
        /// </summary>
        Delete = 4,

        /// <summary>
        /// A patch request is to modify the resource in place instead of uploading the whole updated resource with the Put call.
        /// </summary>
        Patch  = 5,

        /// <summary>
        /// Merge is 6. Every value is set explicitly within a byte, so renumbering any member
        /// changes what stored or compared raw values mean.
        /// </summary>
        Merge  = 6,
    }
}
