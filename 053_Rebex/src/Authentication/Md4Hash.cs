/*
 * Exposes the CryptoAPI MD4 hash, with 16-byte output, through a static factory.
 */
using System.Security.Cryptography;

namespace Authentication
{
	internal class Md4Hash : CryptoApiHashAlgorithm
	{
		private Md4Hash() :
			base(CALG_MD4, 16)
		{
		}


		public static Md4Hash CreateInstance()
		{
			return new Md4Hash();
		}
	}
}
