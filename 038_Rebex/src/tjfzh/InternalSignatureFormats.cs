/*
 * Adds value 3 to SignatureFormat by cast, named Custom.
 */
using Rebex.Security.Cryptography;

namespace tjfzh
{
	internal static class InternalSignatureFormats
	{
		public const SignatureFormat Custom = (SignatureFormat) 3;
	}
}
