/*
 * Base for a cipher with a 192-bit default key and 128-bit blocks; Create returns TwofishManaged.
 */
using System.Security.Cryptography;

namespace tzguv
{
	public abstract class Twofish : SymmetricAlgorithm
	{
		protected Twofish()
		{
			KeySizeValue = 192;
			BlockSizeValue = 128;
			LegalKeySizesValue = imlmx.kjesl();
			LegalBlockSizesValue = imlmx.ennfm();
		}

		public static Twofish Create()
		{
			return new TwofishManaged();
		}
	}
}
