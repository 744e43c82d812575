/*
 * Four-member enumeration with implicit values 0 through 3.
 */
namespace Rebex
{
	internal enum PSI
	{
		Q,
		B,
		W,
		I
	}
}
