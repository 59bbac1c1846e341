namespace BestHTTP.Forms
{
    public enum HTTPFormUsage
    {
        /// <summary>
        /// It will select between the different form types.
        /// </summary>
        Automatic,

        /// <summary>
        /// Useult for forms with only ASCII compatible characters.
        /// </summary>
        UrlEncoded,

        /// <summary>
        /// Automatic is 0, so an unset field selects between the form types.
        /// </summary>
        Multipart,

        RawJSon,

        Unity,
    }
}
