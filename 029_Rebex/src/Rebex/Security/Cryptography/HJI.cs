/*
 * Two-member enumeration with implicit values 0 and 1.
 */
namespace Rebex.Security.Cryptography
{
	internal enum HJI
	{
		Q,
		B
	}
}
