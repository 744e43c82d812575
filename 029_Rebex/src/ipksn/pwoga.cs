/*
 * Flag bits 1 through 16; yfvrs = 31 sets all five bits, and mbxad = 0 sets none.
 */
namespace ipksn
{
	[System.Flags]
	internal enum pwoga
	{
		mbxad = 0,
		xttpd = 1,
		ujfww,
		lrmgq = 4,
		miuvo = 8,
		ynbgy = 16,
		yfvrs = 31
	}
}
