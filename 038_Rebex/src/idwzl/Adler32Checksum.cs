namespace idwzl
{
	using System;
	using System.Security.Cryptography;
	using System.Diagnostics;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Implementation of the Adler32 checksum.
	/// </summary>
	internal sealed class Adler32Checksum : HashAlgorithm, IHashTransform
	{
		/// <summary>
		/// Largest prime smaller than 2^16 = 65536
		/// </summary>
		const uint prime = 65521;

		/// <summary>
		/// The largest size of unprocessed data up to the point when 'prime' should be called.
		/// </summary>
		const uint nmax = 5552;

		/// <summary>
		/// The high 16 bits hold sum2 and the low 16 bits hold sum1. The value 1 stands for sum1 =
		/// 1, sum2 = 0.
		/// </summary>
		private uint checksum;

		/// <summary>
		/// Get/sets checksum
		/// </summary>
		public uint Checksum
		{
			get { return this.checksum; }
			set { this.checksum = value; }
		}

		/// <summary>
		/// Creates an instance of Adler32Checksum class.
		/// </summary>
		public Adler32Checksum()
		{
			// Each instance starts from the Adler-32 start value 1.
			this.Reset();
		}

		/// <summary>
		/// Calculates the Adler32 checksum with a given previous Adler32
		/// checksum as initial value. This is useful when computing checksums
		/// over non-contiguous memory locations.
		/// </summary>
		/// <param name="checksum">Previous Adler32 checksum.</param>
		/// <param name="buffer">Byte array.</param>
		/// <param name="offset">Offset of the data in byte array.</param>
		/// <param name="count">Number of bytes in byte array.</param>
		/// <returns>Adler32 checksum.</returns>
		public static uint ComputeChecksum(uint checksum, byte[] buffer, int offset, int count)
		{
			// nothing to process, the checksum is returned unchanged
			if (count == 0)
				return checksum;

			// Because the count check comes first, a null buffer is accepted when count is 0.
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");

			if (offset < 0)
				throw zezvl.qwuoi("offset", offset, "Offset is negative.");

			if (count < 0)
				throw zezvl.qwuoi("count", count, "Count is negative.");

			int index = offset + count;
			if (index > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			// Passing a previous checksum here continues it as if the bytes had followed the
			// earlier data.
			uint sum1 = checksum & 0xFFFF;
			uint sum2 = checksum >> 16;

			// process until there are remaining bytes
			while (count > 0)
			{
				// compute the number of bytes to process in one batch
				int tlen = count < nmax ? count : (int)nmax;

				// decrease the total number of bytes remaining
				count -= tlen;

				// compute the result for one batch
				while (tlen-- > 0)
				{
					// Batches of at most 5552 bytes keep sum2 within uint before the modulo. For n
					// = 5552, 255·n(n+1)/2 + (n+1)·65520 = 4,294,690,200, which is just below
					// 2^32.
					sum1 = sum1 + buffer[offset++];
					sum2 = sum2 + sum1;
				}

				// perform the modulo operation on the bytes in one batch
				sum1 %= prime;
				// After each batch, both sums are below 65521.
				sum2 %= prime;
			}

			// Starting from 1, the single byte 0x61 gives sum1 = sum2 = 98, so the result is
			// 0x00620062.
			return (sum2 << 16) | sum1;
		}

		public static uint combine(uint ck1, uint ck2, byte pb, byte pb1)
		{
			long sum1 = ck1 & 0xFFFF;
			long sum2 = ck1 >> 16;
			// Adding prime keeps the sum non-negative when pb1 exceeds sum1 + pb.
			sum1 = (sum1 + pb - pb1 + prime) % prime;
			sum2 = (sum2 + sum1 - 1 - ck2 * pb1) % prime;
			// C# % keeps the sign of the dividend, so a negative remainder is moved into 0 to
			// 65520.
			if (sum2 < 0) sum2 += prime;
			return (uint)((sum2 << 16) | sum1);
		}

		/// <summary>
		/// Initializes the Adler32 checksum.
		/// </summary>
		public override void Initialize()
		{
			this.Reset();
		}

		/// <summary>
		/// Updates the Adler32 checksum with the contents of a byte array.
		/// </summary>
		/// <param name="buffer">Input byte stream.</param>
		/// <param name="offset">Offset of the data in byte array.</param>
		/// <param name="count">Number of bytes in byte array.</param>
		protected override void HashCore(byte[] buffer, int offset, int count)
		{
			this.Process(buffer, offset, count);
		}

		/// <summary>
		/// Gets resulting Adler32 checksum.
		/// </summary>
		/// <returns>Adler32 checksum.</returns>
		protected override byte[] HashFinal()
		{
			return this.GetHash();
		}

		/// <summary>
		/// Gets the Adler32 checksum.
		/// </summary>
		/// <returns>Adler32 checksum.</returns>
		public byte[] GetHash()
		{
			byte[] buffer = new byte[4];
			qhuzd.wrxkl(buffer, 0, this.checksum);
			return buffer;
		}

		/// <summary>
		/// Resets the Adler32 checksum to 1.
		/// </summary>
		public void Reset()
		{
			this.checksum = 1;
		}

		/// <summary>
		/// Updates the Adler32 Checksum with the contents of a byte[].
		/// </summary>
		/// <param name="buffer">Input byte stream.</param>
		/// <param name="offset">Offset of the data in byte array.</param>
		/// <param name="count">Number of bytes in byte array.</param>
		public void Process(byte[] buffer, int offset, int count)
		{
			this.checksum = Adler32Checksum.ComputeChecksum(this.checksum, buffer, offset, count);
		}

		/// <summary>
		/// A single byte cannot overflow either sum, so the modulo is taken on every call. The
		/// result matches ComputeChecksum with a count of 1.
		/// </summary>
		public uint Process(byte b)
		{
			uint sum1 = this.checksum & 0xFFFF;
			uint sum2 = this.checksum >> 16;

			sum1 += b;
			sum2 += sum1;
			sum1 %= prime;
			sum2 %= prime;
			this.checksum = (sum2 << 16) | sum1;

			return this.checksum;
		}
	}
}
