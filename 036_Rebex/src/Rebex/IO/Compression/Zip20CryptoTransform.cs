/*
 * Implements traditional PKWARE ZIP encryption as an ICryptoTransform that works one byte at a
 * time. Three 32-bit keys start from fixed constants and are mixed with each password byte. After
 * that, DecryptByte derives a keystream byte from k2, and the subclass's TransformBlock calls
 * UpdateKeys with each plaintext byte. Both directions share this key schedule.
 */
namespace Rebex.IO.Compression
{
	using System;
	using System.Security.Cryptography;
	using Rebex.Utils.Checksums;

	/// <summary>
	/// Encapsulation of Zip 2.0 (PKWARE) encryption algorithm.
	/// </summary>
	internal abstract class Zip20CryptoTransform: ICryptoTransform, IDisposable
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public Zip20CryptoTransform(byte[] password)
		{
			// The check runs before any key setup, so no instance is ever built in FIPS mode.
			if (Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly)
				throw new CryptographicException("Traditional PKWARE encryption is not available in FIPS mode.");

			Init();

			// Each Crc32 is seeded with the complement of its key, and UpdateKeys reads the key
			// back as the complement of Checksum, so each key and its CRC register stay in step.
			crc0 = new Crc32();
			crc0.Checksum = ~k0;
			crc2 = new Crc32();
			crc2.Checksum = ~k2;

			// An empty password leaves the keys at the Init constants.
			for (int i = 0; i < password.Length; i++)
			{
				UpdateKeys(password[i]);
			}

			return;
		}

		public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		private void Init()
		{
			k0 = 0x12345678;
			k1 = 0x23456789;
			k2 = 0x34567890;
			return;
		}

		protected void UpdateKeys(byte c)
		{
			crc0.Process(c);
			k0 = (uint)~crc0.Checksum;
			uint l = (k0 & (uint)0xff);
			// k1 absorbs the low byte of the new k0 through a multiply-and-add step, and its top
			// byte is then fed into k2's CRC.
			k1 = (k1 + l) * 0x8088405U + 1;
			crc2.Process((byte)((k1) >> 24));
			k2 = (uint)~crc2.Checksum;
			return;
		}

		protected byte DecryptByte()
		{
			ushort t;
			// Only the low 16 bits of k2 are used. For example, if they are zero, t = 2, t ^ 1 =
			// 3, and 6 >> 8 gives 0.
			t = (ushort)(k2 | 2);
			return (byte)((t * (t ^ 1)) >> 8);
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] outputBuffer = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);
			return outputBuffer;
		}

		public bool CanReuseTransform
		{
			get
			{
				return true;
			}
		}

		public bool CanTransformMultipleBlocks
		{
			get
			{
				return true;
			}
		}

		public int InputBlockSize
		{
			get
			{
				return 1;
			}
		}

		public int OutputBlockSize
		{
			get
			{
				return 1;
			}
		}
		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Resets the keys to their starting constants and releases both CRC objects.
				this.Init();
				crc2 = crc0 = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Variables
		private Crc32 crc0;
		private Crc32 crc2;
		private uint k0;
		private uint k1;
		private uint k2;
		#endregion
	}
}
