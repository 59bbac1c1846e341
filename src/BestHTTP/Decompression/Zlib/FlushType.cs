namespace BestHTTP.Decompression.Zlib
{
	/// <summary>
	/// An enum representing the desired state of FLUSH in the zlib flate stream.
	/// </summary>
	public enum FlushType
    {
		/// <summary>
		/// Not a flush.
		/// </summary>
		None,

		/// <summary>
		/// No explicit values: None is 0 and Finish is 4, in declaration order.
		/// </summary>
		Partial,

		Sync,

		Full,

		/// <summary>
		/// Indicates the end of the input stream, will flush ALL pending output.
		/// </summary>
		Finish,
	}
}
