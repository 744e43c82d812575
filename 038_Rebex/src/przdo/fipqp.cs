/*
 * Implements the shared buffering and padding logic of a block-based hash. Subclasses supply the
 * block size (vliic), the width of the length field (hxnjf), the per-block compression (czefi) and
 * the final output (aztzy). Callers feed data through cltej any number of times, then call vgfke
 * once to pad the message and get the digest. gimdd resets the state for reuse. The message length
 * is kept in bits across two ulongs, and qljgo maps four SHA-2 identifiers onto two subclasses,
 * passing each a bool flag.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal abstract class fipqp : lhecm, IDisposable
	{
		/// <summary>
		/// Holds a partial block. Between calls bufferLength stays below vliic, so vgfke always has
		/// room to append its first padding byte.
		/// </summary>
		private byte[] buffer;

		private int bufferLength;

		/// <summary>
		/// Together with bitCountLow this forms a 128-bit bit count. The high half is only written
		/// out when the length field is 16 bytes wide.
		/// </summary>
		private ulong bitCountHigh;

		private ulong bitCountLow;

		public abstract int HashSize { get; }

		protected abstract int vliic { get; }

		protected abstract int hxnjf { get; }

		/// <summary>
		/// vliic is read here, before any derived constructor body runs, so subclasses must return
		/// it without relying on their own fields.
		/// </summary>
		protected fipqp()
		{
			buffer = new byte[vliic];
		}

		public static fipqp qljgo(HashingAlgorithmId algorithm)
		{
			return algorithm switch
			{
				HashingAlgorithmId.SHA224 => new hgxrg(false), 
				HashingAlgorithmId.SHA256 => new hgxrg(true), 
				HashingAlgorithmId.SHA384 => new ynkly(false), 
				HashingAlgorithmId.SHA512 => new ynkly(true), 
				_ => throw new System.Security.Cryptography.CryptographicException(bg.ck(6355)), 
			};
		}

		protected abstract void czefi(byte[] block, int offset);

		protected abstract byte[] aztzy();

		public void cltej(byte[] data, int offset, int count)
		{
			// The length is tracked in bits, so 100 bytes adds 800. A carry shows up when the low
			// half wraps to less than the amount just added. With an 8-byte length field no carry
			// is allowed and the call throws.
			ulong bits = (ulong)((long)count << 3);
			bitCountLow += bits;
			if (bitCountLow < bits)
			{
				if (hxnjf == 8 || bitCountHigh == ulong.MaxValue)
				{
					throw new InvalidOperationException(bg.ck(13319));
				}
				bitCountHigh++;
			}
			// A partly filled buffer is topped up first. With vliic 64, bufferLength 10 and count
			// 100, this copies 54 bytes and compresses the block. The loop then stores the
			// remaining 46 bytes as the new partial block.
			if (bufferLength > 0 && bufferLength + count >= vliic)
			{
				int fill = vliic - bufferLength;
				Buffer.BlockCopy(data, offset, buffer, bufferLength, fill);
				offset += fill;
				count -= fill;
				czefi(buffer, 0);
				bufferLength = 0;
			}
			while (count > 0)
			{
				// Whole blocks are compressed straight from the caller's array, without copying
				// them into the buffer.
				if (count >= vliic)
				{
					czefi(data, offset);
					offset += vliic;
					count -= vliic;
					continue;
				}
				Buffer.BlockCopy(data, offset, buffer, bufferLength, count);
				bufferLength += count;
				count = 0;
			}
		}

		public byte[] vgfke()
		{
			// Padding is one 0x80 byte, then zeros, then the bit length big-endian in the last
			// hxnjf bytes. With vliic 64 and hxnjf 8, 55 buffered bytes still fit in one block (56
			// after the marker), while 56 bytes force an extra block.
			buffer[bufferLength++] = 128;
			if (bufferLength > vliic - hxnjf)
			{
				System.Array.Clear(buffer, bufferLength, vliic - bufferLength);
				czefi(buffer, 0);
				bufferLength = 0;
			}
			System.Array.Clear(buffer, bufferLength, vliic - hxnjf - bufferLength);
			if (hxnjf == 16)
			{
				if (bitCountHigh == 0L)
				{
					// The length field region is not covered by the clear above and may still hold
					// old data, so the high half is zeroed explicitly.
					System.Array.Clear(buffer, vliic - 16, 8);
				}
				else
				{
					sitwd(buffer, vliic - 16, bitCountHigh);
				}
			}
			sitwd(buffer, vliic - 8, bitCountLow);
			czefi(buffer, 0);
			// The counters and buffer are not reset here, so gimdd must run before another message
			// is hashed.
			return aztzy();
		}

		/// <summary>
		/// Writes the uint big-endian, most significant byte first; sitwd does the same for eight
		/// bytes of a ulong.
		/// </summary>
		internal void kysne(byte[] buffer, int offset, uint value)
		{
			buffer[offset++] = (byte)(value >> 24);
			buffer[offset++] = (byte)(value >> 16);
			buffer[offset++] = (byte)(value >> 8);
			buffer[offset] = (byte)value;
		}

		internal void sitwd(byte[] buffer, int offset, ulong value)
		{
			buffer[offset++] = (byte)(value >> 56);
			buffer[offset++] = (byte)(value >> 48);
			buffer[offset++] = (byte)(value >> 40);
			buffer[offset++] = (byte)(value >> 32);
			buffer[offset++] = (byte)(value >> 24);
			buffer[offset++] = (byte)(value >> 16);
			buffer[offset++] = (byte)(value >> 8);
			buffer[offset] = (byte)value;
		}

		/// <summary>
		/// Zeroes the buffer as well as the counters, so Dispose also wipes any buffered message
		/// bytes.
		/// </summary>
		public virtual void gimdd()
		{
			bufferLength = 0;
			bitCountHigh = 0uL;
			bitCountLow = 0uL;
			System.Array.Clear(buffer, 0, buffer.Length);
		}

		public void Dispose()
		{
			gimdd();
		}
	}
}
