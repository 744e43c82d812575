/*
 * Byte-backed codes naming an abort reason; 0 and 2 have no name.
 */
namespace ccwsx
{
	internal enum AbortStatus : byte
	{
		InvalidError = 1,
		ResourceExhaustedError = 3,
		ServerHaltedError = 4
	};
}
