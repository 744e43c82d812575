/*
 * Access rights as power-of-two integers, so they can be combined with bitwise OR; None is zero.
 */
using xaaom;

namespace xaaom
{
	internal enum AccessMode : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Delete = 4,
	}
}
