/*
 * Exposes SignatureFormat value 3 as a named constant, which the compiler inlines at each use.
 */
using Rebex.Security.Cryptography;

namespace egurq;

internal static class ktyes
{
	public const SignatureFormat clscn = (SignatureFormat)3;
}
