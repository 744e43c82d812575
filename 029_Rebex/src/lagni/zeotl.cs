/*
 * Int-backed enum with the consecutive values 0 through 6.
 */
namespace lagni
{
	internal enum zeotl : int
	{
		wucrl = 0,

		iestl = 1,

		kylvx = 2,

		mvvey = 3,

		qwlxi = 4,

		vfouj = 5,

		opixu = 6,
	}
}
