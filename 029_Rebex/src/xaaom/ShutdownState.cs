/*
 * Byte-sized shutdown progress: Open 0, Closing 1, Closed 2.
 */
using xaaom;

namespace xaaom
{
	internal enum ShutdownState : byte
	{
		Open = 0,
		Closing = 1,
		Closed = 2,
	}
}
