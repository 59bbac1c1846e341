namespace BestHTTP
{
    /// <summary>
    /// Represents a common protocol that can be upgraded from http/1.1
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// It's true if the base HTTPConnection instane is in an AbortRequested or Closed state.
        /// </summary>
        bool IsClosed { get; }

        /// <summary>
        /// This function will be called periodically from the HTTPManager's RequestEventHandler thread.
        /// </summary>
        void HandleEvents();
    }
}
