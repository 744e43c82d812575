/*
 * Close modes with the values 0, 2 and 4, each a distinct bit.
 */
using xaaom;

namespace xaaom
{
	internal enum CloseMode : int
	{
		None = 0,
		Send = 2,
		Both = 4,
	}
}
