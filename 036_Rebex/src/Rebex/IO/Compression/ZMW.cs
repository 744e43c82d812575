/*
 * Plain enum: C, L and U are 0, 1 and 2, while M is 32768.
 */
namespace Rebex.IO.Compression
{
	internal enum ZMW
	{
		C,
		L,
		U,
		M = 32768
	}
}
