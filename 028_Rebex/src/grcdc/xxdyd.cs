/*
 * Byte-backed enumeration of five values numbered 1 through 5.
 */
namespace grcdc
{
	internal enum xxdyd : byte
	{
		mnyvo = 1,
		whiyc,
		umtmk,
		cnoeu,
		oxaee
	}
}
