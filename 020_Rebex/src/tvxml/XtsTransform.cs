/*
 * Implements AES in XTS mode. The caller's 16-byte tweak is encrypted under the tweak key. Each
 * 16-byte block is then XORed with the current tweak, ECB-processed under the data key and XORed
 * again, and the tweak is multiplied by alpha between blocks. Tweaks for up to 4096 bytes are
 * precomputed into tweakBuffer so that a chunk needs one ECB call. A trailing partial block uses
 * ciphertext stealing, so output length equals input length, and every call writes the shared
 * tweakBuffer, so one instance must not run two calls at once.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using zhzwb = przdo.rshtq;

namespace tvxml
{
	public sealed class XtsTransform : IDisposable
	{
		/// <summary>
		/// 135 is 0x87, the bits of x^7+x^2+x+1, XORed into the low byte when a bit carries out of
		/// x^127.
		/// </summary>
		private const int ReductionPolynomial = 135;
		internal const int BlockLength = 16;
		/// <summary>
		/// Caps each chunk at 256 blocks, so tweakBuffer is reused by every call rather than sized
		/// to the input.
		/// </summary>
		private const int TweakBufferSize = 4096;
		private readonly zhzwb dataCipher;
		private readonly zhzwb tweakCipher;
		private readonly ICryptoTransform tweakEncryptor;
		private readonly byte[] tweakBuffer;
		/// <summary>
		/// Null until GetDataEncryptor or GetDataDecryptor first runs; Dispose releases whichever
		/// exist.
		/// </summary>
		private ICryptoTransform dataEncryptor;
		private ICryptoTransform dataDecryptor;

		private ICryptoTransform GetDataEncryptor()
		{
			if (dataEncryptor == null)
			{
				dataEncryptor = dataCipher.flhlc();
			}
			return dataEncryptor;
		}

		private ICryptoTransform GetDataDecryptor()
		{
			if (dataDecryptor == null)
			{
				dataDecryptor = dataCipher.izeda();
			}
			return dataDecryptor;
		}

		/// <summary>
		/// Reads mask from index 0, so mask must hold count bytes; in-place use works because each
		/// byte is read before it is written.
		/// </summary>
		private static void XorBlocks(byte[] mask, byte[] inputBuffer, int inputOffset, int count, byte[] outputBuffer, int outputOffset)
		{
			for (int i = 0; i < count; i++)
			{
				outputBuffer[outputOffset + i] = (byte)(inputBuffer[inputOffset + i] ^ mask[i]);
			}
		}

		/// <summary>
		/// Treats the 16 bytes as a little-endian 128-bit number and shifts it left one bit.
		/// Example: only byte 15 = 0x80 becomes all zeros with a final carry, then byte 0 becomes
		/// 0x87.
		/// </summary>
		private static void MultiplyByAlpha(byte[] tweak)
		{
			int carry = 0;
			int nextCarry = 0;
			for (int i = 0; i < BlockLength; i++)
			{
				nextCarry = ((tweak[i] >> 7) & 1);
				tweak[i] = (byte)(((tweak[i] << 1) + carry) & 0xFF);
				carry = nextCarry;
			}
			// -nextCarry is all ones when the final carry is 1 and zero otherwise, so the reduction is
			// applied without a branch.
			tweak[0] = (byte)(tweak[0] ^ (ReductionPolynomial & -nextCarry));
		}

		/// <summary>
		/// Writes min(count, 4096) / 16 successive tweaks into tweakBuffer, advancing tweak in
		/// place, and returns the bytes written; tweak ends on the value for the next block.
		/// Example: count 40 gives 2 tweaks and returns 32.
		/// </summary>
		private int FillTweakBuffer(byte[] tweak, int count)
		{
			int length = 0;
			count = Math.Min(count, TweakBufferSize);
			count /= BlockLength;
			for (int i = 0; i < count; i++)
			{
				Array.Copy(tweak, 0, tweakBuffer, length, BlockLength);
				MultiplyByAlpha(tweak);
				length += BlockLength;
			}
			return length;
		}

		/// <summary>
		/// Little-endian, so bytes 8 to 15 stay zero and a negative number yields its two's
		/// complement bytes via the ulong cast. Example: 258 gives 02 01 then zeros.
		/// </summary>
		private static byte[] UnitNumberToTweak(long unitNumber)
		{
			ulong remaining = (ulong)unitNumber;
			byte[] tweak = new byte[BlockLength];
			for (int i = 0; i < tweak.Length; i++)
			{
				tweak[i] = (byte)(remaining & 0xFF);
				remaining >>= 8;
			}
			return tweak;
		}

		/// <summary>
		/// Ranges in different arrays never overlap; in the same array an equal start counts, so
		/// in-place calls are refused.
		/// </summary>
		private static bool AreOverlapping(byte[] inputBuffer, int inputOffset, int count, byte[] outputBuffer, int outputOffset)
		{
			if (inputBuffer != outputBuffer)
			{
				return false;
			}
			if (inputOffset == outputOffset)
			{
				return true;
			}
			// Example: input 20, output 10, count 16: 20 - 16 = 4 < 10, so they overlap.
			return (inputOffset < outputOffset && inputOffset + count > outputOffset) || (inputOffset > outputOffset && inputOffset - count < outputOffset);
		}

		private void ValidateArguments(byte[] tweak, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (tweak == null)
			{
				throw new ArgumentNullException("tweak");
			}
			if (inputBuffer == null)
			{
				throw new ArgumentNullException("inputBuffer");
			}
			if (outputBuffer == null)
			{
				throw new ArgumentNullException("outputBuffer");
			}
			if (inputOffset < 0)
			{
				throw new ArgumentOutOfRangeException("inputOffset", "Offset is out of range of valid values.");
			}
			if (outputOffset < 0)
			{
				throw new ArgumentOutOfRangeException("outputOffset", "Offset is out of range of valid values.");
			}
			if (inputCount < 0)
			{
				throw new ArgumentOutOfRangeException("inputCount", "Count is out of range of valid values.");
			}
			if (inputOffset + inputCount > inputBuffer.Length)
			{
				throw new ArgumentException("Count is greater than the number of elements from index to the end of the array.");
			}
			if (outputOffset + inputCount > outputBuffer.Length)
			{
				throw new ArgumentException("Count is greater than the number of elements from index to the end of the array.");
			}
			if (tweak.Length != BlockLength)
			{
				throw new ArgumentException("Invalid tweak length.", "tweak");
			}
			if (inputCount < BlockLength)
			{
				throw new ArgumentException("Input is too short.", "inputCount");
			}
			if (AreOverlapping(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset))
			{
				throw new NotSupportedException("Overlapped regions are not supported.");
			}
		}

		public int BlockSize => BlockLength;

		/// <summary>
		/// Both ciphers run AES in ECB mode without padding, because blocks are linked only through
		/// the tweak; the tweak encryptor is made at once since every call needs it.
		/// </summary>
		public XtsTransform(byte[] dataKey, byte[] tweakKey)
		{
			tweakBuffer = new byte[TweakBufferSize];
			dataCipher = new zhzwb(SymmetricKeyAlgorithmId.AES)
			{
				lmyhl = CipherMode.ECB,
				atppe = PaddingMode.None
			};
			dataCipher.ykccs(dataKey);
			tweakCipher = new zhzwb(SymmetricKeyAlgorithmId.AES)
			{
				lmyhl = CipherMode.ECB,
				atppe = PaddingMode.None
			};
			tweakCipher.ykccs(tweakKey);
			tweakEncryptor = tweakCipher.flhlc();
		}

		/// <summary>
		/// The caller's tweak is not modified; its encryption goes into currentTweak, which the
		/// loop advances.
		/// </summary>
		public void Encrypt(byte[] tweak, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			ValidateArguments(tweak, inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
			byte[] currentTweak = new byte[BlockLength];
			tweakEncryptor.TransformBlock(tweak, 0, BlockLength, currentTweak, 0);
			ICryptoTransform cryptoTransform = GetDataEncryptor();
			// Each pass handles up to 4096 bytes of whole blocks in the output. Example: 40 bytes
			// leave after one 32-byte pass with 8 left and currentTweak on the third tweak.
			while (inputCount >= BlockLength)
			{
				int length = FillTweakBuffer(currentTweak, inputCount);
				XorBlocks(tweakBuffer, inputBuffer, inputOffset, length, outputBuffer, outputOffset);
				cryptoTransform.TransformBlock(outputBuffer, outputOffset, length, outputBuffer, outputOffset);
				XorBlocks(tweakBuffer, outputBuffer, outputOffset, length, outputBuffer, outputOffset);
				inputOffset += length;
				outputOffset += length;
				inputCount -= length;
			}
			// Ciphertext stealing: the last full ciphertext block gives its first bytes to the
			// short tail, and its remainder pads the plaintext tail into a block encrypted with
			// the next tweak. Example, 40 bytes: output 16..24 moves to 32..40, input 32..40 fills
			// 16..24, then 16..32 is re-encrypted.
			if (inputCount > 0)
			{
				Array.Copy(outputBuffer, outputOffset - BlockLength, outputBuffer, outputOffset, inputCount);
				outputOffset -= BlockLength;
				Array.Copy(inputBuffer, inputOffset, outputBuffer, outputOffset, inputCount);
				XorBlocks(currentTweak, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
				cryptoTransform.TransformBlock(outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
				XorBlocks(currentTweak, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
			}
		}

		public void Decrypt(byte[] tweak, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			ValidateArguments(tweak, inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
			byte[] currentTweak = new byte[BlockLength];
			tweakEncryptor.TransformBlock(tweak, 0, BlockLength, currentTweak, 0);
			ICryptoTransform cryptoTransform = GetDataDecryptor();
			bool hasPartialBlock = false;
			// With a partial tail, the last full block is held back: it was encrypted with the
			// later tweak and must be decrypted first to recover the stolen bytes.
			if (inputCount % BlockLength != 0)
			{
				hasPartialBlock = true;
				inputCount -= BlockLength;
			}
			while (inputCount >= BlockLength)
			{
				int length = FillTweakBuffer(currentTweak, inputCount);
				XorBlocks(tweakBuffer, inputBuffer, inputOffset, length, outputBuffer, outputOffset);
				cryptoTransform.TransformBlock(outputBuffer, outputOffset, length, outputBuffer, outputOffset);
				XorBlocks(tweakBuffer, outputBuffer, outputOffset, length, outputBuffer, outputOffset);
				inputOffset += length;
				outputOffset += length;
				inputCount -= length;
			}
			if (hasPartialBlock)
			{
				// Example, 40 bytes: the loop decrypted 0..16; here 16..32 is decrypted with the
				// third tweak, its first 8 bytes move to 32..40 as plaintext, ciphertext 32..40
				// joins its other 8 bytes, and that block is decrypted with the second tweak.
				inputCount += BlockLength;
				// This copies the current tweak into tweakBuffer and advances currentTweak to the next
				// one. The held block uses currentTweak; the rebuilt block uses tweakBuffer.
				FillTweakBuffer(currentTweak, BlockLength);
				XorBlocks(currentTweak, inputBuffer, inputOffset, BlockLength, outputBuffer, outputOffset);
				cryptoTransform.TransformBlock(outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
				XorBlocks(currentTweak, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
				Array.Copy(outputBuffer, outputOffset, outputBuffer, outputOffset + BlockLength, inputCount - BlockLength);
				Array.Copy(inputBuffer, inputOffset + BlockLength, outputBuffer, outputOffset, inputCount - BlockLength);
				XorBlocks(tweakBuffer, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
				cryptoTransform.TransformBlock(outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
				XorBlocks(tweakBuffer, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
			}
		}

		internal void EncryptUnit(long unitNumber, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			Encrypt(UnitNumberToTweak(unitNumber), inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
		}

		internal void DecryptUnit(long unitNumber, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			Decrypt(UnitNumberToTweak(unitNumber), inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
		}

		/// <summary>
		/// Transforms are released before the ciphers that created them; the data transforms stay
		/// null unless a call used them.
		/// </summary>
		public void Dispose()
		{
			if (dataDecryptor != null)
			{
				dataDecryptor.Dispose();
			}
			if (dataEncryptor != null)
			{
				dataEncryptor.Dispose();
			}
			if (dataCipher != null)
			{
				dataCipher.Dispose();
			}
			if (tweakEncryptor != null)
			{
				tweakEncryptor.Dispose();
			}
			if (tweakCipher != null)
			{
				tweakCipher.Dispose();
			}
		}
	}
}
