/*
 * Read behavior; Blocking is zero, so unset fields mean blocking reads.
 */
namespace ccwsx
{
	internal enum ReadMode : int { Blocking = 0, NonBlocking = 1, Peek = 2 }
}
