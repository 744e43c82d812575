/*
 * Read modes: blocking, non-blocking, or peek.
 */
namespace idwzl
{
	internal enum ReadMode
	{

		Blocking,

		NonBlocking,

		Peek,
	}
}
