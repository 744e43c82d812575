using System;
using System.Collections;
using System.IO;

namespace tzguv
{
	/// <summary>
	/// DER encoder: writes ASN.1 values (xlbgj) to a stream. A constructed value is encoded into
	/// memory first, so that its length is known before its header is written.
	/// </summary>
	internal class nlmwj
	{
		private readonly Stream output;
		private int scopes;

		public nlmwj(Stream output)
		{
			if (output == null)
			{
				throw new ArgumentNullException("output");
			}
			this.output = output;
		}

		/// <summary>
		/// Returns the encoding of the specified value.
		/// </summary>
		public static byte[] iuimf(xlbgj value)
		{
			MemoryStream stream = new MemoryStream();
			nlmwj writer = new nlmwj(stream);
			writer.dlaah(value);
			writer.xioev();
			return stream.ToArray();
		}

		/// <summary>
		/// Opens a nested write scope; foapr closes it. The encoding is the same inside and outside
		/// of a scope.
		/// </summary>
		public void sujts()
		{
			scopes++;
		}

		public void foapr()
		{
			if (scopes == 0)
			{
				throw new InvalidOperationException();
			}
			scopes--;
		}

		/// <summary>
		/// Writes the specified value.
		/// </summary>
		public void dlaah(xlbgj value)
		{
			value.wgofq(this);
		}

		/// <summary>
		/// Writes a primitive value with a universal tag.
		/// </summary>
		internal void WritePrimitive(xkjxt tag, byte[] content)
		{
			WriteHeader(0x00, (int)tag, content.Length);
			output.Write(content, 0, content.Length);
		}

		/// <summary>
		/// Writes a value that is already encoded.
		/// </summary>
		internal void WriteEncoded(byte[] encoded)
		{
			output.Write(encoded, 0, encoded.Length);
		}

		/// <summary>
		/// Writes a constructed value with a universal tag; null items are left out.
		/// </summary>
		public void obqao(xkjxt tag, IEnumerable items)
		{
			byte[] content = EncodeItems(items);
			WriteHeader(0x20, (int)tag, content.Length);
			output.Write(content, 0, content.Length);
		}

		/// <summary>
		/// Writes a SEQUENCE of the specified values.
		/// </summary>
		public void bybgd(params xlbgj[] items)
		{
			obqao(xkjxt.fcdgo, items);
		}

		/// <summary>
		/// Writes a SEQUENCE of the values of the list.
		/// </summary>
		public void tjlvh(IEnumerable items)
		{
			obqao(xkjxt.fcdgo, items);
		}

		/// <summary>
		/// Writes the value inside an explicit context-specific tag [tag].
		/// </summary>
		public void iyfkk(int tag, xlbgj inner)
		{
			byte[] content = iuimf(inner);
			WriteHeader(0xA0, tag, content.Length);
			output.Write(content, 0, content.Length);
		}

		/// <summary>
		/// Writes the value with its own tag replaced by the implicit context-specific tag [tag].
		/// </summary>
		public void qipas(int tag, xlbgj inner)
		{
			byte[] encoded = iuimf(inner);
			if (encoded.Length == 0)
			{
				return;
			}
			// skip the inner identifier octets; the constructed bit is kept
			int start = 1;
			if ((encoded[0] & 0x1F) == 0x1F)
			{
				while ((encoded[start] & 0x80) != 0)
				{
					start++;
				}
				start++;
			}
			WriteIdentifier(0x80 | (encoded[0] & 0x20), tag);
			output.Write(encoded, start, encoded.Length - start);
		}

		public void xioev()
		{
			output.Flush();
		}

		private static byte[] EncodeItems(IEnumerable items)
		{
			MemoryStream stream = new MemoryStream();
			nlmwj writer = new nlmwj(stream);
			foreach (object item in items)
			{
				if (item != null)
				{
					writer.dlaah((xlbgj)item);
				}
			}
			return stream.ToArray();
		}

		private void WriteHeader(int flags, int tag, int length)
		{
			WriteIdentifier(flags, tag);
			if (length < 0x80)
			{
				output.WriteByte((byte)length);
				return;
			}
			int count = 0;
			for (int n = length; n != 0; n >>= 8)
			{
				count++;
			}
			output.WriteByte((byte)(0x80 | count));
			for (int i = count - 1; i >= 0; i--)
			{
				output.WriteByte((byte)(length >> (8 * i)));
			}
		}

		private void WriteIdentifier(int flags, int tag)
		{
			if (tag < 0x1F)
			{
				output.WriteByte((byte)(flags | tag));
				return;
			}
			output.WriteByte((byte)(flags | 0x1F));
			int count = 1;
			for (int n = tag >> 7; n != 0; n >>= 7)
			{
				count++;
			}
			for (int i = count - 1; i >= 0; i--)
			{
				int b = (tag >> (7 * i)) & 0x7F;
				output.WriteByte((byte)(i > 0 ? b | 0x80 : b));
			}
		}
	}
}
