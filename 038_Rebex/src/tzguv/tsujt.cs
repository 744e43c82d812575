using System;
using System.IO;
using System.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// BER/DER decoder: a stream that takes the encoding of one ASN.1 value and fills an xlbgj
	/// with it (nilog, then ecuha for each element of a constructed value or bgiyw with the
	/// content of a primitive one, then hkgcg). The value is decoded when the stream is closed.
	/// Universal elements of a constructed value are numbered by position; context-specific ones
	/// come as rxdxi with 0x10000 plus their tag number.
	/// </summary>
	internal class tsujt : Stream
	{
		private const int ContextIndex = 0x10000;

		[ThreadStatic]
		private static ArraySegment<byte> current;

		private readonly xlbgj root;
		private MemoryStream buffer = new MemoryStream();

		public tsujt(xlbgj root)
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
		public bool ahzsp { get; set; }

		/// <summary>
		/// When set, indefinite lengths (BER) are accepted; otherwise only definite lengths are.
		/// </summary>
		public bool kqzib { get; set; }

		/// <summary>
		/// Throws unless the decoded type is the expected one; lqfgo stands for anything.
		/// </summary>
		public static void xjvyx(xkjxt expected, xkjxt actual, bool constructed)
		{
			bool ok;
			switch (expected)
			{
				case xkjxt.lqfgo:
					ok = true;
					break;
				case xkjxt.fcdgo:
				case xkjxt.thsgm:
					ok = actual == expected && constructed;
					break;
				case xkjxt.qmmtb:
				case xkjxt.jcewq:
				case xkjxt.xirut:
				case xkjxt.vsvhs:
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
		public static void mufbx(xlbgj value, byte[] data, int offset, int count)
		{
			tsujt decoder = new tsujt(value);
			decoder.kqzib = true;
			decoder.Decode(data, offset, count);
		}

		/// <summary>
		/// Decodes the value in the whole buffer into the specified object.
		/// </summary>
		public static void oofeq(xlbgj value, byte[] data)
		{
			mufbx(value, data, 0, data.Length);
		}

		/// <summary>
		/// Tells whether the specified part of the buffer holds exactly one well-formed value.
		/// </summary>
		public static bool cieis(byte[] data, int offset, int count)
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
		/// that keep it, such as jqlpp, also when they sit under an implicit tag).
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
			xkjxt type;
			bool constructed;
			int index;
			int length = ReadHeader(data, ref position, end, 0, out type, out constructed, out index);
			DecodeContent(root, type, constructed, length, data, offset, ref position, end);
			if (position != end && !ahzsp)
			{
				throw new CryptographicException("Unexpected data after the end of the ASN.1 value.");
			}
		}

		private void DecodeContent(xlbgj value, xkjxt type, bool constructed, int length, byte[] data, int start, ref int position, int end)
		{
			if (length < 0 && !kqzib)
			{
				throw new CryptographicException("Indefinite length is not allowed.");
			}
			value.nilog(type, constructed, length);
			if (!constructed)
			{
				value.bgiyw(data, position, length);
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
					xkjxt childType;
					bool childConstructed;
					int childIndex;
					int childLength = ReadHeader(data, ref position, contentEnd, number, out childType, out childConstructed, out childIndex);
					xlbgj child = value.ecuha(childType, childConstructed, childIndex);
					if (child == null)
					{
						position = childStart;
						Skip(data, ref position, contentEnd, kqzib);
					}
					else
					{
						DecodeContent(child, childType, childConstructed, childLength, data, childStart, ref position, contentEnd);
					}
					if (childType != xkjxt.rxdxi)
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
				value.hkgcg();
			}
			finally
			{
				current = previous;
			}
		}

		private static bool IsEndOfContents(byte[] data, int position, int end)
		{
			return position + 1 < end && data[position] == 0 && data[position + 1] == 0;
		}

		private static void Skip(byte[] data, ref int position, int end, bool allowIndefinite)
		{
			xkjxt type;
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
		private static int ReadHeader(byte[] data, ref int position, int end, int number, out xkjxt type, out bool constructed, out int index)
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
				type = (xkjxt)tag;
				index = number;
			}
			else
			{
				type = xkjxt.rxdxi;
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
