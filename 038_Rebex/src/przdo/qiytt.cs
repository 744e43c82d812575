using System;
using System.Collections;
using System.IO;

namespace przdo
{
	/// <summary>
	/// DER encoder: writes ASN.1 values (xhzls) to a stream. A constructed value is encoded into
	/// memory first, so that its length is known before its header is written.
	/// </summary>
	public class qiytt
	{
		private readonly Stream output;
		private int scopes;

		public qiytt(Stream output)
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
		public static byte[] dznqq(xhzls value)
		{
			MemoryStream stream = new MemoryStream();
			qiytt writer = new qiytt(stream);
			writer.gwvif(value);
			writer.gwniw();
			return stream.ToArray();
		}

		/// <summary>
		/// Opens a nested write scope; rntko closes it. The encoding is the same inside and outside
		/// of a scope.
		/// </summary>
		public void dkvkm()
		{
			scopes++;
		}

		public void rntko()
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
		public void gwvif(xhzls value)
		{
			value.xshbp(this);
		}

		/// <summary>
		/// Writes a primitive value with a universal tag.
		/// </summary>
		public void qxtfv(ydwri tag, byte[] content)
		{
			WriteHeader(0x00, (int)tag, content.Length);
			output.Write(content, 0, content.Length);
		}

		/// <summary>
		/// Writes a primitive value with a universal tag, its content taken from the start of the stream.
		/// </summary>
		public void hexfj(ydwri tag, Stream content)
		{
			content.Seek(0, SeekOrigin.Begin);
			WriteHeader(0x00, (int)tag, checked((int)content.Length));
			content.CopyTo(output);
		}

		/// <summary>
		/// Writes a constructed value with a universal tag; null items are left out.
		/// </summary>
		public void zdqgz(ydwri tag, IEnumerable items)
		{
			byte[] content = EncodeItems(items);
			WriteHeader(0x20, (int)tag, content.Length);
			output.Write(content, 0, content.Length);
		}

		/// <summary>
		/// Writes a SEQUENCE of the specified values.
		/// </summary>
		public void upmga(params xhzls[] items)
		{
			zdqgz(ydwri.ghauf, items);
		}

		/// <summary>
		/// Writes a SEQUENCE of the values of the list.
		/// </summary>
		public void qknqc(IEnumerable items)
		{
			zdqgz(ydwri.ghauf, items);
		}

		/// <summary>
		/// Writes the value inside an explicit context-specific tag [tag].
		/// </summary>
		public void zuqnq(int tag, xhzls inner)
		{
			byte[] content = dznqq(inner);
			WriteHeader(0xA0, tag, content.Length);
			output.Write(content, 0, content.Length);
		}

		/// <summary>
		/// Writes the value with its own tag replaced by the implicit context-specific tag [tag].
		/// </summary>
		public void oztwd(int tag, xhzls inner)
		{
			byte[] encoded = dznqq(inner);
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

		/// <summary>
		/// Writes a value that is already encoded.
		/// </summary>
		internal void WriteEncoded(byte[] encoded)
		{
			output.Write(encoded, 0, encoded.Length);
		}

		public void gwniw()
		{
			output.Flush();
		}

		private static byte[] EncodeItems(IEnumerable items)
		{
			MemoryStream stream = new MemoryStream();
			qiytt writer = new qiytt(stream);
			foreach (object item in items)
			{
				if (item != null)
				{
					writer.gwvif((xhzls)item);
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
