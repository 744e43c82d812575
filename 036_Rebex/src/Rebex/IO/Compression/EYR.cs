/*
 * Implements the traditional ZIP stream cipher as a one-byte-block ICryptoTransform. Three 32-bit
 * keys start from fixed values, are stirred by each password byte in the constructor, and are then
 * stirred by each plaintext byte as data passes through. GetKeyStreamByte derives every keystream
 * byte from key2 alone. The two subclasses differ only in whether the XOR comes before or after
 * the key update, so an encryptor and a decryptor built from the same password stay in lockstep as
 * long as bytes arrive in stream order.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Base class of traditional PKWARE encryption transforms.
	/// </summary>
	internal abstract class EYR : ICryptoTransform, IDisposable
	{
		private UG m_crc0;
		private UG m_crc2;
		private uint m_key0;
		private uint m_key1;
		private uint m_key2;

		public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		public EYR(byte[] password)
		{
			if (CryptoHelper.UseFipsAlgorithmsOnly)
			{
				throw new CryptographicException("Traditional PKWARE encryption is not available in FIPS mode.");
			}
			ResetKeys();
			m_crc0 = new UG();
			// Each object's J starts as the complement of its key, and UpdateKeys sets the key to
			// the complement of J, so key0 and key2 are read back from these objects after every
			// update.
			m_crc0.J = ~m_key0;
			m_crc2 = new UG();
			m_crc2.J = ~m_key2;
			// An empty password leaves the keys at their initial values.
			for (int i = 0; i < password.Length; i++)
			{
				UpdateKeys(password[i]);
			}
		}

		private void ResetKeys()
		{
			m_key0 = 0x12345678u;
			m_key1 = 0x23456789u;
			m_key2 = 0x34567890u;
		}

		protected void UpdateKeys(byte value)
		{
			m_crc0.C(value);
			m_key0 = (uint)~m_crc0.J;
			// key1 advances by a multiply-and-add step in 32-bit arithmetic, seeded with the low
			// byte of key0; only its top byte feeds key2.
			m_key1 = (m_key1 + (m_key0 & 255u)) * 134775813u + 1u;
			m_crc2.C((byte)(m_key1 >> 24));
			m_key2 = (uint)~m_crc2.J;
		}

		protected byte GetKeyStreamByte()
		{
			// Example: if key2's low 16 bits are 0x0100, temp is 0x0102, temp*(temp^1) is 258*259
			// = 66822 = 0x10506, and the returned byte is 0x05.
			ushort temp = (ushort)(m_key2 | 2u);
			return (byte)(temp * (temp ^ 1) >> 8);
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// Keys are not reset here, so a final block continues the same keystream as earlier
			// TransformBlock calls.
			byte[] result = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, result, 0);
			return result;
		}

		public bool CanReuseTransform => true;

		public bool CanTransformMultipleBlocks => true;

		public int InputBlockSize => 1;

		public int OutputBlockSize => 1;

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ResetKeys();
				m_crc0 = m_crc2 = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Traditional PKWARE encryption transform.
	/// </summary>
	internal class BYR : EYR
	{
		public BYR(byte[] password)
			: base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int remaining = inputCount; remaining > 0; remaining--)
			{
				byte plain = inputBuffer[inputOffset++];
				outputBuffer[outputOffset++] = (byte)(plain ^ GetKeyStreamByte());
				// Keys advance on the plaintext byte after it is encrypted, which is the same byte
				// the decryptor recovers before its own update.
				UpdateKeys(plain);
			}
			return inputCount;
		}
	}

	/// <summary>
	/// Traditional PKWARE decryption transform.
	/// </summary>
	internal class YYR : EYR
	{
		public YYR(byte[] password)
			: base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int remaining = inputCount; remaining > 0; remaining--)
			{
				byte plain = (byte)(inputBuffer[inputOffset++] ^ GetKeyStreamByte());
				// The plaintext must be recovered before UpdateKeys runs, because the keys are
				// driven by plaintext and not by ciphertext.
				UpdateKeys(plain);
				outputBuffer[outputOffset++] = plain;
			}
			return inputCount;
		}
	}
}
