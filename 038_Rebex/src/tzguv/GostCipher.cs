/*
 * Base for a cipher with a 256-bit default key and 64-bit blocks; Create returns a jyvui instance.
 */
using System.Security.Cryptography;

namespace tzguv
{
	public abstract class GostCipher : SymmetricAlgorithm
	{
		protected GostCipher()
		{
			KeySizeValue = 256;
			BlockSizeValue = 64;
			LegalKeySizesValue = mxmtq.muikp();
			LegalBlockSizesValue = mxmtq.xjnpk();
		}

		public static GostCipher Create()
		{
			return new jyvui();
		}
	}
}
