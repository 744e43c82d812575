/*
 * Says whether a buffer is shared or owned; Shared is the zero default.
 */
namespace ccwsx
{
	internal enum BufferOwnership : int { Shared = 0, Owned = 1 }
}
