// Written from its caller (rshtq.hqlto, Blowfish): managed Blowfish (64-bit block, 32 to 448-bit keys) on jkilz, in
// the CBC and ECB modes of ouuvu.
using System.Security.Cryptography;
using tzguv;

namespace przdo
{
	internal sealed class hrfum : SymmetricAlgorithm
	{
		internal hrfum(bool internalUse)
		{
			if (!internalUse)
			{
				tmqlb.rfycp("Blowfish");
			}
			KeySizeValue = 128;
			BlockSizeValue = 64;
			LegalKeySizesValue = new[] { new KeySizes(32, 448, 8) };
			LegalBlockSizesValue = new[] { new KeySizes(64, 64, 0) };
		}

		public override CipherMode Mode
		{
			get
			{
				return ModeValue;
			}
			set
			{
				// Only CBC and ECB are accepted, as for TwofishManaged.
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

		public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
		{
			return CreateTransform(rgbKey, rgbIV, false);
		}

		public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
		{
			return CreateTransform(rgbKey, rgbIV, true);
		}

		private ICryptoTransform CreateTransform(byte[] rgbKey, byte[] rgbIV, bool encrypt)
		{
			tmqlb.rnuba(ref rgbKey, ref rgbIV, KeySizeValue, BlockSizeValue, ModeValue, LegalKeySizesValue);
			// A new jkilz holds the initial state; the plain Blowfish key schedule mixes the key in.
			jkilz engine = new jkilz();
			engine.wndjb(new manhn(rgbKey));
			return new ouuvu(engine, rgbIV, ModeValue, PaddingValue, encrypt);
		}

		public override void GenerateIV()
		{
			IVValue = tmqlb.nlwfr(BlockSizeValue >> 3);
		}

		public override void GenerateKey()
		{
			KeyValue = tmqlb.nlwfr(KeySizeValue >> 3);
		}
	}
}
