/*
 * Conditions a stream can wait for, readable or writable, with None as zero.
 */
using xaaom;

namespace xaaom
{
	internal enum WaitKind : int
	{
		None = 0,
		Readable = 1,
		Writable = 2,
	}
}
