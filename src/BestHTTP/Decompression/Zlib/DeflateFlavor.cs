/*
 * Three internal flavors, Store, Fast and Slow, numbered zero to two in order.
 */
namespace BestHTTP.Decompression.Zlib
{
	internal enum DeflateFlavor
	{
		Store,
		Fast,
		Slow
	}
}
