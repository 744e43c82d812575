/*
 * Int-backed enum with the consecutive values 0 through 6.
 */
namespace lagni
{
	internal enum voxrg : int
	{
		fjbme = 0,

		qmgcs = 1,

		pvtwj = 2,

		szrxr = 3,

		hacwx = 4,

		frlqf = 5,

		ehgpw = 6,
	}
}
