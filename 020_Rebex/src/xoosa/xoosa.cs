/*
 * Provides building blocks for binary header I/O, password-based key derivation and stream
 * reading. HeaderSerializer encodes integers little-endian through one reused buffer.
 * PasswordKeyDerivation lazily creates a random salt and a PBKDF2 generator bound to that salt.
 */
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;
using System;
using System.IO;
using System.Security.Cryptography;

namespace xoosa
{
	internal static class ProductInfo
	{
		public static zoscl Create()
		{
			// Builds a zoscl from the same constant arguments on every call.
			return new zoscl((kmrxk)512, "Security", 8509, "R6.12", ".NET 4.6-4.8", (anuwa)0);
		}
	}
	internal class HeaderSerializer
	{
		/// <summary>
		/// Scratch space shared by every read and write, so calls on one instance must not overlap.
		/// </summary>
		byte[] buffer = new byte[8];

		public HeaderSerializer()
		{
		}

		/// <summary>
		/// Writes the least significant byte first, so 0x01020304 becomes 04 03 02 01.
		/// </summary>
		internal void WriteInt32(Stream stream, int value)
		{
			buffer[0] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[3] = (byte)(value >> 24);
			stream.Write(buffer, 0, 4);
		}

		internal void WriteInt64(Stream stream, long value)
		{
			buffer[0] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[3] = (byte)(value >> 24);
			buffer[4] = (byte)(value >> 32);
			buffer[5] = (byte)(value >> 40);
			buffer[6] = (byte)(value >> 48);
			buffer[7] = (byte)(value >> 56);
			stream.Write(buffer, 0, 8);
		}

		internal int ReadInt32(Stream stream)
		{
			// Uses a single Read call, so a short read is reported as a corrupt header even if
			// more data would follow.
			if (stream.Read(buffer, 0, 4) != 4)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}
			int num = 0;
			for (int i = 0; i < 4; i++)
			{
				// Walks the buffer from its last byte down, so bytes 04 03 02 01 rebuild
				// 0x01020304.
				num = (num << 8) + buffer[3 - i];
			}
			return num;
		}

		internal long ReadInt64(Stream stream)
		{
			if (stream.Read(buffer, 0, 8) != 8)
			{
				throw new InvalidOperationException("The header is corrupt.");
			}
			long num = 0L;
			for (int i = 0; i < 8; i++)
			{
				num = (num << 8) + buffer[7 - i];
			}
			return num;
		}
	}
	internal class PasswordKeyDerivation
	{
		internal const int SaltLength = 40;

		private const int Iterations = 1000;

		private byte[] password;

		private KeyDerivationAlgorithm algorithm;

		private DeriveBytes deriveBytes;

		private byte[] salt;

		public PasswordKeyDerivation(string password, KeyDerivationAlgorithm derivationAlgorithm)
			: this(EncodingTools.UTF8.GetBytes(password), derivationAlgorithm)
		{
		}

		public PasswordKeyDerivation(byte[] password, KeyDerivationAlgorithm derivationAlgorithm)
		{
			this.password = password;
			algorithm = derivationAlgorithm;
		}

		internal void Reset()
		{
			deriveBytes = null;
			// Also clears the salt, so the next GetBytes uses a freshly generated one.
			salt = null;
		}

		public byte[] Salt
		{
			get
			{
				// Fills 40 random bytes once; the same salt is returned until Reset or the setter
				// replaces it.
				if (salt == null)
				{
					salt = new byte[SaltLength];
					CryptoHelper.CreateRandomNumberGenerator().GetBytes(salt);
				}
				return salt;
			}
			set
			{
				salt = value;
			}
		}

		public byte[] Password => password;

		internal int IterationCount => Iterations;

		public byte[] GetBytes(int count)
		{
			if (deriveBytes == null)
			{
				// Accepts only algorithm value 0. The generator is created once and keeps whatever
				// salt is current at that moment.
				if (algorithm != 0)
				{
					throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
				}
				deriveBytes = new Rfc2898DeriveBytes(password, Salt, IterationCount);
			}
			return deriveBytes.GetBytes(count);
		}
	}
	internal class StreamHelper
	{
		internal static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
		{
			int i = 0;
			int num;
			while (true)
			{
				num = stream.Read(buffer, offset + i, count - i);
				i += num;
				// Stops on a zero-byte read (end of stream) or once count bytes are in, so the
				// result can be less than count.
				if (num == 0 || i == count)
				{
					break;
				}
			}
			return i;
		}
	}
	internal class FlushingLeaveOpenStream : hfwht
	{
		public FlushingLeaveOpenStream(Stream inner)
			: base(inner, true)
		{
		}

		protected override void svilg()
		{
			// Flushes the wrapped stream, if present, before the base logic runs.
			if (base.xkwjr != null)
			{
				base.xkwjr.Flush();
			}
			base.svilg();
		}
	}
}
