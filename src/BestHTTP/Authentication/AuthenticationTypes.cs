namespace BestHTTP.Authentication
{
    /// <summary>
    /// Raw values will be used to select the stronger one.
    /// </summary>
    public enum AuthenticationTypes
    {
        Unknown = 0,
        Basic   = 1,
        /// <summary>
        /// Digest has the highest value, so it wins over Basic.
        /// </summary>
        Digest  = 2,
    }
}
