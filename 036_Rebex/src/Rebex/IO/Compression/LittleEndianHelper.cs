using System;

namespace Rebex.IO.Compression {
	/// <summary>
	/// Little-Endian read/write functions used for Zip files.
	/// </summary>
	internal static class LittleEndianHelper {
		/// <summary>
		/// Shared source of zero bytes, grown on demand up to 1024 bytes; no lock is used.
		/// </summary>
		private static byte[] _zeroes;

		/// <summary>
		/// 	<para>Reads a 2-byte number from 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by 2 after calling.</para>
		/// </summary>
		public static ushort ReadUInt16(byte[] buffer, ref int index) {
			return QG.M(buffer, ref index);
		}

		/// <summary>
		/// 	<para>Reads a 4-byte number from 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by 4 after calling.</para>
		/// </summary>
		public static uint ReadUInt32(byte[] buffer, ref int index) {
			return QG.N(buffer, ref index);
		}

		/// <summary>
		/// 	<para>Reads a 8-byte number from 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by 8 after calling.</para>
		/// </summary>
		public static long ReadInt64(byte[] buffer, ref int index) {
			return QG.O(buffer, ref index);
		}

		/// <summary>
		/// 	<para>Writes a 2-byte number to 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by 2 after calling.</para>
		/// </summary>
		public static void WriteUInt16(ushort value, byte[] buffer, ref int index) {
			QG.J(value, buffer, ref index);
		}

		/// <summary>
		/// 	<para>Writes a 4-byte number to 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by 4 after calling.</para>
		/// </summary>
		public static void WriteUInt32(uint value, byte[] buffer, ref int index) {
			QG.B(value, buffer, ref index);
		}

		/// <summary>
		/// 	<para>Writes a 8-byte number to 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by 8 after calling.</para>
		/// </summary>
		public static void WriteInt64(long value, byte[] buffer, ref int index) {
			QG.I(value, buffer, ref index);
		}

		/// <summary>
		/// 	<para>Writes <paramref name="count"/> zero bytes to 'buffer' at position <paramref name="index"/>.</para>
		/// 	<para><paramref name="index"/> is incremented by <paramref name="count"/> after calling.</para>
		/// </summary>
		public static void WriteZeroes(int count, byte[] buffer, ref int index) {
			unchecked {
				byte[] tempBuffer;

				int size;
				if ((tempBuffer = _zeroes) == null) {
					// The first buffer is between 64 and 1024 bytes depending on count, so small
					// writes still allocate 64 bytes.
					size = Math.Max(64, Math.Min(count, 1024));
					tempBuffer = new byte[size];
					_zeroes = tempBuffer;
				} else if (count > (tempBuffer.Length << 1) && tempBuffer.Length < 1024) {
					size = Math.Min(count, 1024);
					tempBuffer = new byte[size];
					_zeroes = tempBuffer;
				}

				// A count of zero or less writes nothing and leaves index unchanged.
				while (count > 0) {
					size = Math.Min(count, tempBuffer.Length);
					// The target buffer must hold count bytes from index, or Array.Copy throws.
					Array.Copy(tempBuffer, 0, buffer, index, size);
					index += size;
					count -= size;
				}
			}
		}

		public static void Fill(byte[] buffer, int index, int count, byte val) {
			QG.D(buffer, index, count, val);
		}
	}
}
