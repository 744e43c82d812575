/*
 * Builds Twofish encrypt and decrypt transforms as ouuvu objects over an imlmx key, limited to CBC
 * or ECB modes and None, PKCS7 or Zeros padding.
 */
using System.Security.Cryptography;

namespace tzguv
{
	public class TwofishManaged : Twofish
	{
		public TwofishManaged()
			: this(internalUse: false)
		{
		}

		internal TwofishManaged(bool internalUse)
		{
			if (!internalUse)
			{
				tmqlb.rfycp("TwofishManaged");
			}
		}

		public override void GenerateIV()
		{
			// Shifting by 3 turns bits into bytes: the 128-bit block gives a 16-byte IV.
			IVValue = tmqlb.nlwfr(BlockSizeValue >> 3);
		}

		public override void GenerateKey()
		{
			// With the default 192-bit key size this gives 24 bytes.
			KeyValue = tmqlb.nlwfr(KeySizeValue >> 3);
		}

		public override CipherMode Mode
		{
			get
			{
				return ModeValue;
			}
			set
			{
				if (value != CipherMode.CBC && value != CipherMode.ECB)
				{
					throw new CryptographicException(ilden.mviln("Mode {0} not supported.", value));
				}
				ModeValue = value;
			}
		}

		public override PaddingMode Padding
		{
			get
			{
				return PaddingValue;
			}
			set
			{
				if (value != PaddingMode.None && value != PaddingMode.PKCS7 && value != PaddingMode.Zeros)
				{
					throw new CryptographicException(ilden.mviln("Padding mode {0} not supported.", value));
				}
				PaddingValue = value;
			}
		}

		public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
		{
			// Key and IV pass by reference through tmqlb.rnuba with the sizes, mode and legal key
			// sizes before use; the last ouuvu argument is true here and false in CreateDecryptor.
			tmqlb.rnuba(ref rgbKey, ref rgbIV, KeySizeValue, BlockSizeValue, ModeValue, LegalKeySizesValue);
			return new ouuvu(new imlmx(rgbKey), rgbIV, ModeValue, PaddingValue, true);
		}

		public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
		{
			tmqlb.rnuba(ref rgbKey, ref rgbIV, KeySizeValue, BlockSizeValue, ModeValue, LegalKeySizesValue);
			return new ouuvu(new imlmx(rgbKey), rgbIV, ModeValue, PaddingValue, false);
		}
	}
}
