namespace Rebex.IO.Compression {
	using System;

	/// <summary>
	/// [Internal] The methods of this class are supposed to be identical to GPE, but work on the Least-Significant Byte, Most-Significant Bit convention.
	/// </summary>
	internal static class LDE {
		/// <summary>
		/// Reads a 16-bit unsigned integer from a data buffer beginning from a specified position, using <see cref="BitOrder.LSByteFirst"/> bit order.
		/// </summary>
		/// <param name="data">Data to get the UInt16 from.</param>
		/// <param name="pos">Position where the 16-bit unsigned integer begins.</param>
		public static ushort GetUInt16(byte[] data, ref int pos) {
			return GPE.GetUInt16LSB(data, ref pos);
		}

		/// <summary>
		/// Reads a 32-bit unsigned integer from a data buffer beginning from a specified position, using <see cref="BitOrder.LSByteFirst"/> bit order.
		/// </summary>
		/// <param name="data">Data to get the UInt32 from.</param>
		/// <param name="pos">Position where the 32-bit unsigned integer begins.</param>
		public static uint GetUInt32(byte[] data, ref int pos) {
			return GPE.GetUInt32LSB(data, ref pos);
		}

		/// <summary>
		/// Reads a 64-bit unsigned integer from a data buffer beginning from a specified position, using <see cref="BitOrder.LSByteFirst"/> bit order.
		/// </summary>
		/// <param name="data">Data to get the UInt64 from.</param>
		/// <param name="pos">Position where the 64-bit unsigned integer begins.</param>
		public static long GetUInt64(byte[] data, ref int pos) {
			return GPE.GetUInt64LSB(data, ref pos);
		}

		/// <summary>
		/// Writes a 16-bit unsigned integer value to a data buffer beginning from a specified position, using <see cref="BitOrder.LSByteFirst"/> bit order.
		/// </summary>
		/// <param name="value">The value to write to the buffer.</param>
		/// <param name="buffer">The buffer to write the value into.</param>
		/// <param name="pos">The position at the buffer where to start writing.</param>
		public static void WriteUInt16(ushort value, byte[] buffer, ref int pos) {
			// With the least-significant byte first, 0x1234 is stored as 0x34 followed by 0x12.
			GPE.WriteUInt16LSB(value, buffer, ref pos);
		}

		/// <summary>
		/// Writes a 32-bit unsigned integer value to a data buffer beginning from a specified position, using <see cref="BitOrder.LSByteFirst"/> bit order.
		/// </summary>
		/// <param name="value">The value to write to the buffer.</param>
		/// <param name="buffer">The buffer to write the value into.</param>
		/// <param name="pos">The position at the buffer where to start writing.</param>
		public static void WriteUInt32(uint value, byte[] buffer, ref int pos) {
			GPE.WriteUInt32LSB(value, buffer, ref pos);
		}

		/// <summary>
		/// Writes a 64-bit unsigned integer value to a data buffer beginning from a specified position, using <see cref="BitOrder.LSByteFirst"/> bit order.
		/// </summary>
		/// <param name="value">The value to write to the buffer.</param>
		/// <param name="buffer">The buffer to write the value into.</param>
		/// <param name="pos">The position at the buffer where to start writing.</param>
		public static void WriteUInt64(long value, byte[] buffer, ref int pos) {
			GPE.WriteUInt64LSB(value, buffer, ref pos);
		}



		/// <summary>
		/// Fills a buffer with null bytes. Values of <paramref name="pos"/> and <paramref name="size"/> must be within buffer, or an exception is thrown.
		/// </summary>
		/// <param name="size">Number of bytes to write.</param>
		/// <param name="buffer">The buffer to fill.</param>
		/// <param name="pos">The buffer position to fill.</param>
		public static void WriteZeroFilled(int size, byte[] buffer, ref int pos) {
			// nullFilled is shared by all callers and is only ever read here, so whichever array a
			// thread sees is all zeros. Replacing it concurrently only changes its size.
			byte[] temp = nullFilled;
			if (temp == null) {
				// On first use the array gets size clamped to 64..1024, e.g. 10 gives 64 and 5000
				// gives 1024.
				int newSize = Math.Max(NullFilledArrayMinSize, Math.Min(size, NullFilledArrayMaxSize));
				temp = new byte[newSize];
				nullFilled = temp;
			}
			else if (size > (temp.Length << 1) && temp.Length < NullFilledArrayMaxSize) {
				// next pass will be optimized if we increase the intermediate array size
				int newSize = Math.Max(NullFilledArrayMinSize, Math.Min(size, NullFilledArrayMaxSize));
				// The array grows only when the request is more than twice its size and below the
				// cap. With a 64-byte array, 200 gives a new 200-byte array and 100 does not.
				temp = new byte[newSize];
				nullFilled = temp;
			}

			// Copies in chunks of the array length. A size of zero or less writes nothing and
			// leaves pos unchanged. If the buffer lacks room, Array.Copy throws with pos already
			// past the earlier chunks.
			while (size > 0) {
				int actualWrite = Math.Min(size, temp.Length);
				Array.Copy(temp, 0, buffer, pos, actualWrite);
				pos += actualWrite;
				size -= actualWrite;
			}
		}

		/// <summary>
		/// Fills a buffer with a given set of bytes.
		/// </summary>
		/// <remarks>
		/// Data is copied using exponential block size increase, so not in a loop of copying single value over and over again.
		/// </remarks>
		/// <param name="b">Byte to fill with.</param>
		/// <param name="count">Number of bytes to overwrite.</param>
		/// <param name="buffer">Buffer to fill.</param>
		/// <param name="pos">First position to fill.</param>
		public static void FillBytes(byte[] buffer, int pos, int count, byte b) {
			// Short fills are done byte by byte, because the doubling below needs four seed bytes.
			if (count < 4) {
				for (int i = 0; i < count; i++) {
					buffer[pos + i] = b;
				}
			} else {
				buffer[pos] = b;
				buffer[pos + 1] = b;
				buffer[pos + 2] = b;
				buffer[pos + 3] = b;

				// Each pass copies the filled prefix right after itself, doubling it. The copy
				// length never exceeds i, so source and destination never overlap. E.g. for count
				// 10, 4 bytes are seeded, then 4 copied (8), then 2 (10).
				for (int i = 4; i < count; i <<= 1) {
					Array.Copy(buffer, pos, buffer, pos + i, Math.Min(i, count - i));
				}
			}
		}

		/// <summary>
		/// Minimal size of the array of null filled bytes.
		/// </summary>
		private const int NullFilledArrayMinSize = 64;

		/// <summary>
		/// Maximal size of the array of null filled bytes.
		/// </summary>
		private const int NullFilledArrayMaxSize = 1024;

		/// <summary>
		/// Array of null filled bytes.
		/// </summary>
		private static byte[] nullFilled;
	}
}
