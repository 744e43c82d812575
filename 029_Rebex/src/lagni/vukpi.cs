/*
 * Int-backed enum with the two values 0 and 1, where 1 is declared first.
 */
namespace lagni
{
	internal enum vukpi : int
	{
		qkotp = 1,

		nzdqm = 0,
	}
}
