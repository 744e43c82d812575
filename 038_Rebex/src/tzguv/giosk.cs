// Written from its callers (ArcFourManaged, rshtq's ArcFour arm): the ArcFour (RC4) stream cipher's base class.
using System.Security.Cryptography;

namespace tzguv
{
	public abstract class giosk : SymmetricAlgorithm
	{
		protected giosk()
		{
			// A stream cipher: one byte a block; keys of 8 to 2048 bits.
			KeySizeValue = 128;
			BlockSizeValue = 8;
			FeedbackSizeValue = 8;
			LegalKeySizesValue = new[] { new KeySizes(8, 2048, 8) };
			LegalBlockSizesValue = new[] { new KeySizes(8, 8, 0) };
		}

		public override void GenerateIV()
		{
			IVValue = new byte[0];
		}

		public override void GenerateKey()
		{
			KeyValue = RandomNumberGenerator.GetBytes(KeySizeValue >> 3);
		}
	}
}
