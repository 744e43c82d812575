using System;

namespace tzguv
{
	/// <summary>
	/// Base of the primitive ASN.1 values: keeps the tag and the content bytes (egvkl), collects
	/// the content while decoding (also when it comes in segments, as BER allows) and writes it back.
	/// </summary>
	internal abstract class Asn1Primitive : xlbgj
	{
		private xkjxt tag;
		private byte[] content;
		private int length;

		protected Asn1Primitive()
		{
		}

		protected Asn1Primitive(xkjxt tag, byte[] content)
		{
			this.tag = tag;
			this.content = content;
			length = content.Length;
		}

		/// <summary>
		/// Gets the content bytes.
		/// </summary>
		public byte[] egvkl
		{
			get { return content; }
		}

		/// <summary>
		/// Gets the number of content bytes.
		/// </summary>
		public int khjwq
		{
			get { return length; }
		}

		public virtual void nilog(xkjxt tag, bool constructed, int index)
		{
			this.tag = tag;
			content = null;
			length = 0;
		}

		public virtual xlbgj ecuha(xkjxt tag, bool constructed, int index)
		{
			return new Segment(this);
		}

		public virtual void bgiyw(byte[] buffer, int offset, int count)
		{
			if (content == null || content.Length < length + count)
			{
				byte[] bytes = new byte[Math.Max(length + count, content == null ? 0 : content.Length * 2)];
				if (content != null)
				{
					Array.Copy(content, 0, bytes, 0, length);
				}
				content = bytes;
			}
			Array.Copy(buffer, offset, content, length, count);
			length += count;
		}

		public virtual void hkgcg()
		{
			if (content == null)
			{
				content = new byte[0];
			}
			else if (content.Length != length)
			{
				byte[] bytes = new byte[length];
				Array.Copy(content, 0, bytes, 0, length);
				content = bytes;
			}
		}

		public virtual void wgofq(nlmwj writer)
		{
			writer.WritePrimitive(tag, content);
		}

		/// <summary>
		/// Returns the encoding of this value.
		/// </summary>
		public byte[] bbhma()
		{
			return nlmwj.iuimf(this);
		}

		/// <summary>
		/// One segment of a value sent in constructed form: its content goes to the owner.
		/// </summary>
		private sealed class Segment : xlbgj
		{
			private readonly Asn1Primitive owner;

			public Segment(Asn1Primitive owner)
			{
				this.owner = owner;
			}

			public void nilog(xkjxt tag, bool constructed, int index)
			{
			}

			public xlbgj ecuha(xkjxt tag, bool constructed, int index)
			{
				return new Segment(owner);
			}

			public void bgiyw(byte[] buffer, int offset, int count)
			{
				owner.bgiyw(buffer, offset, count);
			}

			public void hkgcg()
			{
			}

			public void wgofq(nlmwj writer)
			{
			}
		}
	}
}
