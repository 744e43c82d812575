/*
 * Defines a three-member enumeration whose implicit values are 0, 1 and 2.
 */
namespace Rebex
{
	internal enum HSI
	{
		Q,
		B,
		W
	}
}
