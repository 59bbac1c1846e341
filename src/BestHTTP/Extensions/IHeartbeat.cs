using System;
namespace BestHTTP.Extensions
{
    /// <summary>
    /// Called on every Update, so its cost scales with the frame rate.
    /// </summary>
    public interface IHeartbeat
    {
        /// <summary>
        /// This function will be called on every Update.
        /// </summary>
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}
