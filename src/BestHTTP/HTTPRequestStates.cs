namespace BestHTTP
{
    /// <summary>
    /// Indicates the state of the HTTPRequest.
    /// </summary>
    public enum HTTPRequestStates
    {
        /// <summary>
        /// It's the initial value of a request. In this state the object can be resent.
        /// </summary>
        Initial,

        /// <summary>
        /// The request is queued but not yet sent.
        /// </summary>
        Queued,

        /// <summary>
        /// The request has been picked up by a worker thread and currently being processed.
        /// </summary>
        Processing,

        /// <summary>
        /// The request has been processed and the result is available in the HTTPRequest's Response property, or if its IsSuccess property is false, then check the Exception property for the details.
        /// </summary>
        Finished,

        /// <summary>
        /// Indicates that an error prevented the succesfull processing of the request. Check the HTTPRequest's Exception property for the exact error!
        /// </summary>
        Error,

        /// <summary>
        /// The request was aborted by the client. The user can call the HTTPRequest's Abort function to accomplish this task.
        /// </summary>
        Aborted,

        /// <summary>
        /// Connecting to the server timed out.
        /// </summary>
        ConnectionTimedOut,

        /// <summary>
        /// The request didn't finish in time.
        /// </summary>
        TimedOut,
    }
}
