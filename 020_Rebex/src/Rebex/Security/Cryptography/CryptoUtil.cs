using System.Security.Cryptography;

namespace Rebex.Security.Cryptography {
	internal class CryptoUtil {
		private CryptoUtil() {
		}

		/// <summary>
		/// True only when keyLength lies in MinSize..MaxSize on a SkipSize step from MinSize, e.g.
		/// Min 128, Max 256, Skip 64 accepts 128, 192, 256 but not 160.
		/// </summary>
		private static bool IsLegal(KeySizes keySizes, int keyLength) {
			if (keyLength >= keySizes.MinSize) {
				for (var i = keySizes.MinSize; i <= keySizes.MaxSize; i += keySizes.SkipSize) {
					if (i == keyLength) return true;
					// A SkipSize of 0 would never advance the loop, so only MinSize itself is
					// tested.
					if (keySizes.SkipSize == 0) break;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Any matching range is enough; an empty array rejects every length.
		/// </summary>
		private static bool IsLegal(KeySizes[] keySizes, int keyLength) {
			for (var i = 0; i < keySizes.Length; i++) if (IsLegal(keySizes[i], keyLength)) return true;
			return false;
		}

		public static byte[] Generate(int size) {
			var rng = RandomNumberGenerator.Create();
			var data = new byte[size];
			rng.GetBytes(data);
			return data;
		}

		/// <summary>
		/// Sizes are in bits, array lengths in bytes, so a 256-bit KeySizeValue yields a 32-byte
		/// key; a generated key is not checked against LegalKeySizes.
		/// </summary>
		public static void CheckKeyAndIV(ref byte[] rgbKey, ref byte[] rgbIV, int KeySizeValue, int BlockSize,
										 CipherMode ModeValue, KeySizes[] LegalKeySizes) {
			// generate Key and IV, if they are not specified
			if (rgbKey == null) rgbKey = Generate(KeySizeValue / 8);
			// check key size, if specified
			else if (!IsLegal(LegalKeySizes, rgbKey.Length * 8)) throw new CryptographicException("Invalid key size.");

			// check IV, if it has to be specified
			if (ModeValue != CipherMode.ECB) {
				// generate IV, if it is not specified
				if (rgbIV == null) rgbIV = Generate(BlockSize / 8);
				// check IV size, if specified (must be same as cipher block size)
				else if (rgbIV.Length * 8 != BlockSize) throw new CryptographicException("Invalid IV size.");
			}
				// IV has to be null, if it is not specified (ignore it when it is)
			else rgbIV = null;
		}

		/// <summary>
		/// Reads four bytes, so inputOffset + 3 must be inside input; bytes 01 02 03 04 give
		/// 0x01020304.
		/// </summary>
		public static uint FromBigEndian(byte[] input, int inputOffset) {
			return ((uint) input[inputOffset] << 24) + ((uint) input[inputOffset + 1] << 16) +
				   ((uint) input[inputOffset + 2] << 8) + input[inputOffset + 3];
		}

		/// <summary>
		/// Fills from the last byte back, so 0x01020304 is written as 01 02 03 04.
		/// </summary>
		public static void ToBigEndian(uint n, byte[] output, int outputOffset) {
			for (var i = 3; i >= 0; i--) {
				output[outputOffset + i] = (byte) (n & 0xFF);
				n >>= 8;
			}
		}

		public static uint FromLittleEndian(byte[] input, int inputOffset) {
			return input[inputOffset] + ((uint) input[inputOffset + 1] << 8) + ((uint) input[inputOffset + 2] << 16) +
				   ((uint) input[inputOffset + 3] << 24);
		}

		public static void ToLittleEndian(uint n, byte[] output, int outputOffset) {
			for (var i = 0; i < 4; i++) {
				output[outputOffset + i] = (byte) (n & 0xFF);
				n >>= 8;
			}
		}
	}
}
