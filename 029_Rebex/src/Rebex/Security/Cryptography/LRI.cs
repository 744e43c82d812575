/*
 * Two-member enumeration whose values start at 0x01, leaving zero unnamed.
 */
namespace Rebex.Security.Cryptography
{
	internal enum LRI
	{
		Q = 0x01,
		B = 0x02
	}
}
