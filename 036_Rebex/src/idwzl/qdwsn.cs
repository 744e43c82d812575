/*
 * Reads and writes little-endian integers and strings on a kvgxa stream, reusing one scratch array
 * praak for every fixed-width value. It also scans a stream backwards for a four-byte marker.
 */
using System;
using System.Text;
using System.IO;

namespace idwzl
{
	#region doc
	/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/*'/>
	#endregion
	internal class qdwsn : kvgxa
	{
		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/constructor/*'/>
		#endregion
		public qdwsn(Stream stream, bool keepOpen)
			: base(stream, keepOpen)
		{
			// Eight bytes hold the largest fixed-width value handled here (Int64); xdncx and lqryr
			// may enlarge it later.
			praak = new byte[8];
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/ReadUInt16/*'/>
		#endregion
		public ushort qwcch()
		{
			telia(2);
			// Little-endian: bytes 0x34, 0x12 give 0x1234.
			return (ushort)(praak[0] | (praak[1] << 8));
		}

		/// <summary>
		/// Minimum buffer size, 65280 bytes, used when lqryr scans backwards.
		/// </summary>
		protected const int xclay = 0xFF00;

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/ReadUInt32/*'/>
		#endregion
		public static int xplgx(byte[] buffer)
		{
			// Returns int, so a high byte of 0x80 or more yields a negative value; callers cast to
			// uint.
			return buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24);
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/ReadUInt32/*'/>
		#endregion
		public uint iundb()
		{
			telia(4);
			return (uint)xplgx(praak);
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/ReadUInt32/*'/>
		#endregion
		public bool ckrrj(out uint value)
		{
			// A short read gives false with value 0 instead of an exception.
			if (qilqg(praak, 0, 4) != 4)
			{
				value = 0;
				return false;
			}

			value = (uint)xplgx(praak);
			return true;
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/ReadInt64/*'/>
		#endregion
		public static long ghmsp(uint lo, uint hi)
		{
			// lo is unsigned, so it widens without sign extension; hi fills the upper 32 bits.
			return lo | ((long)hi << 32);
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/ReadInt64/*'/>
		#endregion
		public long awzvy()
		{
			// C# evaluates arguments left to right, so the first four bytes become the low half.
			return ghmsp(iundb(), iundb());
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/WriteUInt16/*'/>
		#endregion
		public void xltrq(ushort value)
		{
			praak[0] = (byte)(value);
			praak[1] = (byte)(value >> 8);
			Write(praak, 0, 2);
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/WriteUInt32/*'/>
		#endregion
		public void qgwit(uint value)
		{
			praak[0] = (byte)(value);
			praak[1] = (byte)(value >> 8);
			praak[2] = (byte)(value >> 16);
			praak[3] = (byte)(value >> 24);
			Write(praak, 0, 4);
		}

		#region doc
		/// <include file='XmlDoc.xml' path='doc/class[@name="BinaryReaderWriter"]/WriteInt64/*'/>
		#endregion
		public void gomyh(long value)
		{
			praak[0] = (byte)value;
			praak[1] = (byte)(value >> 8);
			praak[2] = (byte)(value >> 16);
			praak[3] = (byte)(value >> 24);
			praak[4] = (byte)(value >> 32);
			praak[5] = (byte)(value >> 40);
			praak[6] = (byte)(value >> 48);
			praak[7] = (byte)(value >> 56);
			Write(praak, 0, 8);
		}

		/// <summary>
		/// Read variable-length ZIP string.
		/// </summary>
		public string ysjmz(out byte[] rawBytes, int length, Encoding encoding)
		{
			if (length == 0)
			{
				// An empty string yields null rawBytes, not an empty array.
				rawBytes = null;
				return string.Empty;
			}

			rawBytes = new byte[length];
			pphic(rawBytes, 0, length);

			return encoding.GetString(rawBytes, 0, length);
		}

		/// <summary>
		/// Read string.
		/// </summary>
		public string xdncx(int length, Encoding encoding)
		{
			if (length == 0)
				return string.Empty;

			// The enlarged buffer is kept and reused by later calls.
			if (praak.Length < length)
				praak = new byte[length];
			pphic(praak, 0, length);
			return encoding.GetString(praak, 0, length);
		}

		/// <summary>
		/// Looks for marker at start, then moves backwards over at most end bytes, reading windows
		/// of up to praak.Length bytes and testing every four-byte position. On a match it returns
		/// the marker's absolute position and leaves the stream just after it; otherwise it returns
		/// -1.
		/// </summary>
		public long lqryr(uint marker, long start, long end)
		{
			Seek(start, SeekOrigin.Begin);
			uint value = iundb();
			if (marker == value)
				return start;

			if (praak.Length < xclay)
				praak = new byte[xclay];

			while (end > 0)
			{
				long count = Math.Min(praak.Length, end);
				if (start > count)
				{
					start -= count;
					end -= count;
				}
				else
				{
					// The last window reaches the stream's beginning, reading only the start bytes
					// that remain before it.
					count = start;
					start = 0;
					end = 0;
				}

				Seek(start, SeekOrigin.Begin);
				telia((int)count);

				for (int i = (int)count - 1; i >= 0; i--)
				{
					// Shifting left drops the top byte and adds the preceding byte at the bottom,
					// so value is always the little-endian uint at offset i. A match at i = 5 in a
					// window starting at 1000 returns 1005 and seeks to 1009.
					value = value << 8 | praak[i];
					if (marker == value)
					{
						start += i;
						Seek(start + 4, SeekOrigin.Begin);
						return start;
					}
				}
			}
			return -1;
		}
	}
}
