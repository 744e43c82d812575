/*
 * Six enumeration values, 0, 1, 2, 4, 5 and 6; 3 is unused.
 */
namespace Rebex.Net
{
	internal enum AHI
	{
		Q = 0x00,
		B = 0x01,
		W = 0x02,
		I = 0x04,
		L = 0x05,
		N = 0x06
	}
}
