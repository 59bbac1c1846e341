/*
 * Four internal states; NeedMore is zero, the rest follow as one through three.
 */
namespace BestHTTP.Decompression.Zlib
{
	internal enum BlockState
	{
		NeedMore = 0,
		BlockDone,
		FinishStarted,
		FinishDone
	}
}
