/*
 * Implements the byte-at-a-time traditional PKWARE stream cipher as an ICryptoTransform. The base
 * class derives three 32-bit keys from the password and makes one keystream byte per data byte
 * from key2. After each byte the keys advance using the plaintext byte, so an encryptor and a
 * decryptor stay in step only when they process the same bytes, in the same order, from the same
 * password.
 */
namespace Rebex
{
	using System;
	using System.Security.Cryptography;

	using Rebex.Security.Cryptography;

	/// <summary>
	/// Base of the traditional PKWARE encryption transforms.
	/// </summary>
	internal abstract class PkwareTraditionalTransform : ICryptoTransform, IDisposable
	{
		/// <summary>
		/// key0 and key2 are held here as complemented CRC values, so each ProcessByte advances a
		/// key by one CRC step and complementing Value reads the key back.
		/// </summary>
		private Crc32 m_crc0;
		private Crc32 m_crc2;
		private uint m_key0;
		private uint m_key1;
		private uint m_key2;

		public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		/// <summary>
		/// Initializes the keys using the given password.
		/// </summary>
		/// <param name="password">Password bytes.</param>
		public PkwareTraditionalTransform(byte[] password)
		{
			if (CryptoHelper.UseFipsAlgorithmsOnly)
				throw new CryptographicException("Traditional PKWARE encryption is not allowed in FIPS-only mode.");

			// Keys start from fixed constants and then take in every password byte; an empty
			// password leaves the starting keys as they are.
			InitKeys();
			m_crc0 = new Crc32();
			m_crc0.Value = ~m_key0;
			m_crc2 = new Crc32();
			m_crc2.Value = ~m_key2;
			for (int i = 0; i < password.Length; i++)
				UpdateKeys(password[i]);
		}

		private void InitKeys()
		{
			m_key0 = 0x12345678;
			m_key1 = 0x23456789;
			m_key2 = 0x34567890;
		}

		protected void UpdateKeys(byte value)
		{
			m_crc0.ProcessByte(value);
			m_key0 = (uint)~m_crc0.Value;
			// The multiply-and-add step on key1 relies on uint wraparound modulo 2^32.
			m_key1 = (m_key1 + (m_key0 & 0xFF)) * 134775813 + 1;
			m_crc2.ProcessByte((byte)(m_key1 >> 24));
			m_key2 = (uint)~m_crc2.Value;
		}

		protected byte GetKeyByte()
		{
			// Only the low 16 bits of key2 are used, with bit 1 forced on; for example, low bits
			// 0x0000 give temp 2, 2 * 3 = 6, and 6 >> 8 yields key byte 0.
			ushort temp = (ushort)(m_key2 | 2);
			return (byte)((temp * (temp ^ 1)) >> 8);
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// Block sizes are 1, so the final block is just another pass through TransformBlock
			// and continues the running key state.
			byte[] output = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
			return output;
		}

		public bool CanReuseTransform => true;

		public bool CanTransformMultipleBlocks => true;

		public int InputBlockSize => 1;

		public int OutputBlockSize => 1;

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Puts the keys back to their starting constants and drops the CRC state.
				InitKeys();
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
	/// Traditional PKWARE encryptor.
	/// </summary>
	internal class PkwareTraditionalEncryptor : PkwareTraditionalTransform
	{
		public PkwareTraditionalEncryptor(byte[] password)
			: base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				byte plain = inputBuffer[inputOffset++];
				outputBuffer[outputOffset++] = (byte)(plain ^ GetKeyByte());
				UpdateKeys(plain);
			}
			return inputCount;
		}
	}

	/// <summary>
	/// Traditional PKWARE decryptor.
	/// </summary>
	internal class PkwareTraditionalDecryptor : PkwareTraditionalTransform
	{
		public PkwareTraditionalDecryptor(byte[] password)
			: base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				// The plaintext must be recovered before UpdateKeys because the keys advance on
				// plaintext, matching the encryptor, which updates after emitting ciphertext.
				byte plain = (byte)(inputBuffer[inputOffset++] ^ GetKeyByte());
				UpdateKeys(plain);
				outputBuffer[outputOffset++] = plain;
			}
			return inputCount;
		}
	}
}
