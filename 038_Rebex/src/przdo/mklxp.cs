using System;

namespace przdo
{
	/// <summary>
	/// An ASN.1 value kept as its whole encoding (jkawh), as it was read or given, so that it can
	/// be written again or hashed byte for byte. A value read under an implicit tag keeps the
	/// universal tag that it was decoded as.
	/// </summary>
	public class mklxp : xhzls
	{
		private byte[] encoded;
		private ydwri type;

		/// <summary>
		/// Default constructor (used for DER/BER decoding).
		/// </summary>
		public mklxp()
		{
		}

		public mklxp(byte[] encoded)
		{
			if (encoded == null)
			{
				throw new ArgumentNullException("encoded");
			}
			this.encoded = encoded;
		}

		/// <summary>
		/// Gets the whole encoding (tag, length and content).
		/// </summary>
		public byte[] jkawh
		{
			get { return encoded; }
		}

		public virtual void egoam(ydwri type, bool constructed, int length)
		{
			this.type = type;
			encoded = null;
		}

		/// <summary>
		/// The elements are not decoded one by one; the decoder hands over the whole encoding.
		/// </summary>
		public virtual xhzls rledk(ydwri type, bool constructed, int index)
		{
			return null;
		}

		public virtual void vszwr(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Takes the whole encoding from the decoder.
		/// </summary>
		public virtual void qqtyr()
		{
			ArraySegment<byte> encoding = fcgca.CurrentEncoding;
			if (encoding.Array != null)
			{
				SetEncoded(encoding.Array, encoding.Offset, encoding.Count);
			}
		}

		public virtual void xshbp(qiytt writer)
		{
			writer.WriteEncoded(encoded);
		}

		private void SetEncoded(byte[] data, int offset, int count)
		{
			int start = offset + 1;
			if ((data[offset] & 0x1F) == 0x1F)
			{
				while ((data[start] & 0x80) != 0)
				{
					start++;
				}
				start++;
			}
			if (type == ydwri.jauzs || (int)type >= 0x1F || (data[offset] & 0xC0) == 0)
			{
				encoded = new byte[count];
				Array.Copy(data, offset, encoded, 0, count);
				return;
			}
			// read under an implicit tag: the universal tag it was decoded as is put back
			encoded = new byte[1 + offset + count - start];
			encoded[0] = (byte)((data[offset] & 0x20) | (int)type);
			Array.Copy(data, start, encoded, 1, offset + count - start);
		}

		/// <summary>
		/// Returns a copy holding its own copy of the encoding.
		/// </summary>
		internal mklxp nfbit()
		{
			mklxp copy = new mklxp();
			copy.type = type;
			copy.encoded = encoded == null ? null : (byte[])encoded.Clone();
			return copy;
		}
	}
}
