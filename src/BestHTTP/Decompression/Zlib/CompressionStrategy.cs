namespace BestHTTP.Decompression.Zlib
{
	/// <summary>
	/// An enum for the flags to the zlib stream compressor.
	/// </summary>
	public enum CompressionStrategy
    {
		/// <summary>
		/// The default strategy.
		/// </summary>
		Default,

		/// <summary>
		/// Filtered is 1, between Default at 0 and HuffmanOnly at 2.
		/// </summary>
		Filtered,

		/// <summary>
		/// A strategy that only uses Huffman coding.
		/// </summary>
		HuffmanOnly,
	}
}
