/*
 * Three-member enumeration with implicit values 0, 1 and 2.
 */
namespace Rebex.Net
{
	internal enum THI
	{
		Q,
		B,
		W
	}
}
