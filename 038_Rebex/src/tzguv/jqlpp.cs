using System;

namespace tzguv
{
	/// <summary>
	/// An ASN.1 value kept as its whole encoding (qnrnb), as it was read or given, so that it can
	/// be written again or hashed byte for byte. A value read under an implicit tag keeps the
	/// universal tag that it was decoded as.
	/// </summary>
	internal class jqlpp : xlbgj
	{
		private byte[] encoded;
		private xkjxt type;

		public jqlpp()
		{
		}

		public jqlpp(byte[] encoded)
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
		public byte[] qnrnb
		{
			get { return encoded; }
		}

		/// <summary>
		/// Returns a copy that does not share the encoding bytes.
		/// </summary>
		public jqlpp zyrce()
		{
			return new jqlpp((byte[])encoded.Clone());
		}

		public virtual void nilog(xkjxt type, bool constructed, int index)
		{
			this.type = type;
			encoded = null;
		}

		/// <summary>
		/// The elements are not decoded one by one; the decoder hands over the whole encoding.
		/// </summary>
		public virtual xlbgj ecuha(xkjxt type, bool constructed, int index)
		{
			return null;
		}

		public virtual void bgiyw(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Takes the whole encoding from the decoder.
		/// </summary>
		public virtual void hkgcg()
		{
			ArraySegment<byte> encoding = tsujt.CurrentEncoding;
			if (encoding.Array != null)
			{
				SetEncoded(encoding.Array, encoding.Offset, encoding.Count);
			}
		}

		public virtual void wgofq(nlmwj writer)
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
			if (type == xkjxt.rxdxi || (int)type >= 0x1F || (data[offset] & 0xC0) == 0)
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
	}
}
