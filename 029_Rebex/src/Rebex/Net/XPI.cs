/*
 * Four-member enumeration with explicit consecutive values 0 through 3.
 */
namespace Rebex.Net
{
	internal enum XPI
	{
		Q = 0,
		B = 1,
		W = 2,
		I = 3
	}
}
