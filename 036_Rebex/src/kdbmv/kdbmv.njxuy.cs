namespace kdbmv {
	using System;
	using Rebex;

	/// <summary>
	/// Provides methods for access to long integers encoded in a byte array.
	/// </summary>
	internal static class BinaryTools {
		/// <summary>
		/// Per-thread storage lets the zero buffer be shared without locking.
		/// </summary>
		[ThreadStatic]
		private static byte[] zeroBuffer;

		/// <include file='XmlDoc.xml' path='/inc/ReadInt16/*'/>
		public static UInt16 ReadUInt16(byte[] data, ref int index) => rdqcm.qpoma(data, ref index);

		/// <include file='XmlDoc.xml' path='/inc/ReadUInt32/*'/>
		public static UInt32 ReadUInt32(byte[] data, ref int index) => rdqcm.qmeez(data, ref index);

		/// <include file='XmlDoc.xml' path='/inc/ReadInt64/*'/>
		public static Int64 ReadInt64(byte[] data, ref int index) => rdqcm.xxmgn(data, ref index);

		/// <include file='XmlDoc.xml' path='/inc/WriteInt16/*'/>
		public static void WriteUInt16(UInt16 value, byte[] data, ref int index) => rdqcm.gtdwn(value, data, ref index);

		/// <include file='XmlDoc.xml' path='/inc/WriteUInt32/*'/>
		public static void WriteUInt32(UInt32 value, byte[] data, ref int index) => rdqcm.exfya(value, data, ref index);

		/// <include file='XmlDoc.xml' path='/inc/WriteInt64/*'/>
		public static void WriteInt64(Int64 value, byte[] data, ref int index) => rdqcm.dzrhv(value, data, ref index);

		/// <summary>
		/// Writes the specified number of zero bytes to a byte array.
		/// </summary>
		/// <param name="count">Number of bytes to write.</param>
		/// <param name="data">Byte array to write to.</param>
		public static void WriteZeros(int count, byte[] data, ref int index) {
			byte[] buffer = zeroBuffer;
			if (buffer == null) {
				// The buffer holds 64 to 1024 bytes, and it never changes, so it stays all zeros.
				buffer = new byte[Math.Max(64, Math.Min(count, 1024))];
				zeroBuffer = buffer;
			}
			else if (count > buffer.Length << 1 && buffer.Length < 1024) {
				buffer = new byte[Math.Min(count, 1024)];
				zeroBuffer = buffer;
			}

			while (count > 0) {
				int chunk = System.Math.Min(count, buffer.Length);
				System.Array.Copy(buffer, 0, data, index, chunk);
				index += chunk;
				count -= chunk;
			}
		}

		public static void Fill(byte[] buffer, int index, int length, byte value)
		{
			rdqcm.ppstn(buffer, index, length, value);
		}
	}
}
