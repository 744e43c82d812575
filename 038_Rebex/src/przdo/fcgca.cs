using System;
using System.IO;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// BER/DER decoder: a stream that takes the encoding of one ASN.1 value and fills an xhzls
	/// with it (egoam, then rledk for each element of a constructed value or vszwr with the
	/// content of a primitive one, then qqtyr). The value is decoded when the stream is closed.
	/// Universal elements of a constructed value are numbered by position; context-specific ones
	/// come as jauzs with 0x10000 plus their tag number.
	/// </summary>
	internal class fcgca : Stream
	{
		private const int ContextIndex = 0x10000;

		[ThreadStatic]
		private static ArraySegment<byte> current;

		private readonly xhzls root;
		private MemoryStream buffer = new MemoryStream();

		public fcgca(xhzls root)
		{
			if (root == null)
			{
				throw new ArgumentNullException("root");
			}
			this.root = root;
		}

		/// <summary>
		/// When set, bytes after the end of the value are ignored instead of rejected.
		/// </summary>
		public bool qzlps { get; set; }

		/// <summary>
		/// When set, indefinite lengths (BER) are accepted; otherwise only definite lengths are.
		/// </summary>
		public bool ulosu { get; set; }

		/// <summary>
		/// Throws unless the decoded type is the expected one; jauzs, opbrv, cuwze and lwkfa stand
		/// for any tagged value, any string, any time and anything.
		/// </summary>
		public static void jkthr(ydwri expected, ydwri actual, bool constructed)
		{
			bool ok;
			switch (expected)
			{
				case ydwri.lwkfa:
					ok = true;
					break;
				case ydwri.opbrv:
					ok = IsString(actual);
					break;
				case ydwri.cuwze:
					ok = actual == ydwri.dxjpw || actual == ydwri.zthhr;
					break;
				case ydwri.ghauf:
				case ydwri.pundl:
					ok = actual == expected && constructed;
					break;
				case ydwri.yaawx:
				case ydwri.pmeqv:
				case ydwri.lljhf:
				case ydwri.thlwc:
				case ydwri.mehmm:
					ok = actual == expected && !constructed;
					break;
				default:
					ok = actual == expected;
					break;
			}
			if (!ok)
			{
				throw new CryptographicException("Unexpected ASN.1 type.");
			}
		}

		/// <summary>
		/// Decodes the value in the specified part of the buffer into the specified object.
		/// </summary>
		public static void qjbrq(xhzls value, byte[] data, int offset, int count)
		{
			fcgca decoder = new fcgca(value);
			decoder.ulosu = true;
			decoder.Decode(data, offset, count);
		}

		/// <summary>
		/// Decodes the value in the whole buffer into the specified object.
		/// </summary>
		public static void bktbh(xhzls value, byte[] data)
		{
			qjbrq(value, data, 0, data.Length);
		}

		/// <summary>
		/// Tells whether the specified part of the buffer holds exactly one well-formed value.
		/// </summary>
		public static bool kuwyu(byte[] data, int offset, int count)
		{
			if (data == null || offset < 0 || count <= 0 || offset + count > data.Length)
			{
				return false;
			}
			try
			{
				int position = offset;
				Skip(data, ref position, offset + count, true);
				return position == offset + count;
			}
			catch (CryptographicException)
			{
				return false;
			}
		}

		/// <summary>
		/// While the decoder finishes a value, gets the bytes of its whole encoding (for values
		/// that keep it, such as mklxp, also when they sit under an implicit tag).
		/// </summary>
		internal static ArraySegment<byte> CurrentEncoding
		{
			get { return current; }
		}

		public override bool CanRead
		{
			get { return false; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return buffer != null; }
		}

		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public override void Write(byte[] data, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
			buffer.Write(data, offset, count);
		}

		public override void Flush()
		{
		}

		public override int Read(byte[] data, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && buffer != null)
			{
				MemoryStream data = buffer;
				buffer = null;
				Decode(data.GetBuffer(), 0, (int)data.Length);
			}
			base.Dispose(disposing);
		}

		private void Decode(byte[] data, int offset, int count)
		{
			int position = offset;
			int end = offset + count;
			ydwri type;
			bool constructed;
			int index;
			int length = ReadHeader(data, ref position, end, 0, out type, out constructed, out index);
			DecodeContent(root, type, constructed, length, data, offset, ref position, end);
			if (position != end && !qzlps)
			{
				throw new CryptographicException("Unexpected data after the end of the ASN.1 value.");
			}
		}

		private void DecodeContent(xhzls value, ydwri type, bool constructed, int length, byte[] data, int start, ref int position, int end)
		{
			if (length < 0 && !ulosu)
			{
				throw new CryptographicException("Indefinite length is not allowed.");
			}
			value.egoam(type, constructed, length);
			if (!constructed)
			{
				value.vszwr(data, position, length);
				position += length;
			}
			else
			{
				int contentEnd = length < 0 ? end : position + length;
				int number = 0;
				while (position < contentEnd)
				{
					if (length < 0 && IsEndOfContents(data, position, contentEnd))
					{
						position += 2;
						contentEnd = position;
						break;
					}
					int childStart = position;
					ydwri childType;
					bool childConstructed;
					int childIndex;
					int childLength = ReadHeader(data, ref position, contentEnd, number, out childType, out childConstructed, out childIndex);
					xhzls child = value.rledk(childType, childConstructed, childIndex);
					if (child == null)
					{
						position = childStart;
						Skip(data, ref position, contentEnd, ulosu);
					}
					else
					{
						DecodeContent(child, childType, childConstructed, childLength, data, childStart, ref position, contentEnd);
					}
					if (childType != ydwri.jauzs)
					{
						number++;
					}
				}
				if (position != contentEnd || (length < 0 && position > end))
				{
					throw new CryptographicException("Invalid ASN.1 length.");
				}
			}
			ArraySegment<byte> previous = current;
			current = new ArraySegment<byte>(data, start, position - start);
			try
			{
				value.qqtyr();
			}
			finally
			{
				current = previous;
			}
		}

		private static bool IsString(ydwri type)
		{
			switch (type)
			{
				case ydwri.sxjef:
				case ydwri.noles:
				case ydwri.qlwdv:
				case ydwri.jqbcq:
				case ydwri.arulr:
				case ydwri.vmjzv:
				case ydwri.vgyha:
				case ydwri.ntccg:
					return true;
				default:
					return false;
			}
		}

		private static bool IsEndOfContents(byte[] data, int position, int end)
		{
			return position + 1 < end && data[position] == 0 && data[position + 1] == 0;
		}

		private static void Skip(byte[] data, ref int position, int end, bool allowIndefinite)
		{
			ydwri type;
			bool constructed;
			int index;
			int length = ReadHeader(data, ref position, end, 0, out type, out constructed, out index);
			if (length >= 0)
			{
				position += length;
				return;
			}
			if (!allowIndefinite || !constructed)
			{
				throw new CryptographicException("Invalid ASN.1 length.");
			}
			while (!IsEndOfContents(data, position, end))
			{
				Skip(data, ref position, end, true);
			}
			position += 2;
		}

		/// <summary>
		/// Reads the identifier and length octets; returns the content length, or -1 for an
		/// indefinite length.
		/// </summary>
		private static int ReadHeader(byte[] data, ref int position, int end, int number, out ydwri type, out bool constructed, out int index)
		{
			if (position >= end)
			{
				throw new CryptographicException("Unexpected end of ASN.1 data.");
			}
			int first = data[position++];
			constructed = (first & 0x20) != 0;
			int tag = first & 0x1F;
			if (tag == 0x1F)
			{
				tag = 0;
				int b;
				do
				{
					if (position >= end || tag > 0xFFFFFF)
					{
						throw new CryptographicException("Invalid ASN.1 tag.");
					}
					b = data[position++];
					tag = (tag << 7) | (b & 0x7F);
				}
				while ((b & 0x80) != 0);
			}
			if ((first & 0xC0) == 0)
			{
				type = (ydwri)tag;
				index = number;
			}
			else
			{
				type = ydwri.jauzs;
				index = ContextIndex + tag;
			}

			if (position >= end)
			{
				throw new CryptographicException("Unexpected end of ASN.1 data.");
			}
			int length = data[position++];
			if (length == 0x80)
			{
				if (!constructed)
				{
					throw new CryptographicException("Invalid ASN.1 length.");
				}
				return -1;
			}
			if (length > 0x80)
			{
				int count = length & 0x7F;
				if (count > 4 || position + count > end)
				{
					throw new CryptographicException("Invalid ASN.1 length.");
				}
				length = 0;
				for (int i = 0; i < count; i++)
				{
					length = (length << 8) | data[position++];
				}
			}
			if (length < 0 || length > end - position)
			{
				throw new CryptographicException("Invalid ASN.1 length.");
			}
			return length;
		}
	}
}
