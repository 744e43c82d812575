/*
 * Serializes SFTP packets into a memory stream. Outgoing packets override Write and build on the
 * static helpers, which write numbers big-endian and strings and byte arrays behind a 4-byte
 * length. ToArray runs Write on a fresh stream and returns its bytes. The stream carries the
 * encoding that string writes use.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents stream that writes bytes to memory.
	/// </summary>
	internal class EnhancedMemoryStream : MemoryStream
	{
		public EnhancedMemoryStream(Encoding encoding)
		{
			_encoding = encoding;
		}

		private Encoding _encoding;

		public Encoding Encoding
		{
			get { return _encoding; }
			set { _encoding = value; }
		}
	}

	internal abstract class Packet
	{
		private bool _sent;

		public bool WasSent { get { return _sent; } set { _sent = value; } }

		/// <summary>
		/// Packets that are only parsed keep this base version, which throws NotSupportedException.
		/// </summary>
		public virtual void Write(EnhancedMemoryStream output)
		{
			throw new NotSupportedException();
		}

		public byte[] ToArray(Encoding encoding)
		{
			EnhancedMemoryStream stream = new EnhancedMemoryStream(encoding);
			Write(stream);
			return stream.ToArray();
		}

		internal static void Write(EnhancedMemoryStream output, byte v)
		{
			output.WriteByte(v);
		}

		internal static void Write(EnhancedMemoryStream output, bool v)
		{
			output.WriteByte(v ? (byte)1 : (byte)0);
		}

		/// <summary>
		/// Most significant byte first; for example, 0x01020304 is written as 01 02 03 04.
		/// </summary>
		internal static void Write(EnhancedMemoryStream output, uint v)
		{
			output.WriteByte((byte)((v >> 24) & 0xFF));
			output.WriteByte((byte)((v >> 16) & 0xFF));
			output.WriteByte((byte)((v >> 8) & 0xFF));
			output.WriteByte((byte)(v & 0xFF));
		}

		internal static void Write(EnhancedMemoryStream output, long v)
		{
			// The cast keeps the two's-complement bits, so a negative value goes out as its 64-bit
			// pattern, high half first.
			UInt64 unsignedValue = (UInt64)v;
			Write(output, (uint)(unsignedValue >> 32));
			Write(output, (uint)(unsignedValue & 0xFFFFFFFF));
		}

		/// <summary>
		/// Adds a leading zero byte when data is empty or its top bit is set, so the value cannot
		/// read as negative. For example, {0x80} becomes 00 00 00 02 00 80.
		/// </summary>
		internal static void WritePositiveNumber(EnhancedMemoryStream output, byte[] data)
		{
			if (data.Length == 0 || data[0] >= 0x80)
			{
				Write(output, (uint)(data.Length + 1));
				Write(output, (byte)0);
			}
			else
			{
				Write(output, (uint)data.Length);
			}
			if (data != null)
				output.Write(data, 0, data.Length);
		}

		internal static void Write(EnhancedMemoryStream output, byte[] data, bool fixedLength)
		{
			if (!fixedLength)
				Write(output, (uint)data.Length);
			output.Write(data, 0, data.Length);
		}

		internal static void Write(EnhancedMemoryStream output, byte[] data, int offset, int count, bool fixedLength)
		{
			if (!fixedLength)
				Write(output, (uint)count);
			output.Write(data, offset, count);
		}

		internal static void Write(EnhancedMemoryStream output, string[] names)
		{
			Write(output, string.Join(",", names));
		}

		/// <summary>
		/// Encodes with the stream's Encoding, then writes the byte count and the bytes.
		/// </summary>
		internal static void Write(EnhancedMemoryStream output, string value)
		{
			byte[] bytes = output.Encoding.GetBytes(value);
			Write(output, bytes, false);
		}

		/// <summary>
		/// Writes uint and string items in order, and null writes nothing. Any other type throws
		/// NotSupportedException after the earlier items are already written.
		/// </summary>
		internal static void Write(EnhancedMemoryStream output, object[] arguments)
		{
			if (arguments == null)
				return;

			for (int i = 0; i < arguments.Length; i++)
			{
				object o = arguments[i];

				if (o is uint)
				{
					Write(output, (uint)o);
					continue;
				}

				string str = o as string;
				if (str != null)
				{
					Write(output, str);
					continue;
				}

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Produces hex with the dashes removed and leading zeros trimmed; for example, {0x00,
		/// 0x0A} gives "000A", then "A". Empty or all-zero data gives "0".
		/// </summary>
		public static string ToString(byte[] data)
		{
			string str = BitConverter.ToString(data).Replace("-", "");
			string trimmed = str.TrimStart(new char[] { '0' });
			if (trimmed.Length == 0)
				return "0";
			return trimmed;
		}
	}
}
