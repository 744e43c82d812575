/*
 * Int-backed enum with the values 0, 1, 2, 4, 5 and 6; 3 is not defined.
 */
namespace lagni
{
	internal enum uqxax : int
	{
		amoyh = 4,

		cltpz = 0,

		fjenb = 1,

		pxqbz = 2,

		ldvtp = 5,

		ycwmk = 6,
	}
}
