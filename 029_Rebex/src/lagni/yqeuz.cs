/*
 * Int-backed enum with the consecutive values 0 through 2.
 */
namespace lagni
{
	internal enum yqeuz : int
	{
		umaav = 0,

		pitkc = 1,

		kaxps = 2,
	}
}
