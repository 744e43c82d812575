/*
 * Int-backed enum with the consecutive values 0 through 3.
 */
namespace lagni
{
	internal enum xojdu : int
	{
		iihkx = 0,

		pijro = 1,

		fdugu = 2,

		wzbby = 3,
	}
}
