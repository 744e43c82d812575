/*
 * Byte-backed enum with the consecutive values 0 through 8.
 */
namespace lagni
{
	internal enum zllxd : byte
	{
		ddkic = 0,

		pjidz = 1,

		lnbfl = 2,

		exvpi = 3,

		tthfo = 4,

		lwmod = 5,

		tefwl = 6,

		lhtwe = 7,

		czlea = 8,
	}
}
