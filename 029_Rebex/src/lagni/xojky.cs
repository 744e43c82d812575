/*
 * Int-backed enum with the values 0, 1 and 2, where 2 is declared first.
 */
namespace lagni
{
	internal enum xojky : int
	{
		qgwzh = 2,

		pdxph = 0,

		nrmgs = 1,
	}
}
