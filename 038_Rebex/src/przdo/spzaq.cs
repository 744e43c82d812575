using System;

namespace przdo
{

	/// <summary>
	/// Base class for binary-coded ASN.1 data.
	/// </summary>
	internal abstract class spzaq : cpnij
	{
		private byte[] content;
		private int contentLength;

		/// <summary>
		/// Creates a new uninitialized instance.
		/// </summary>
		protected spzaq()
			: base(default(ydwri))
		{
		}

		/// <summary>
		/// Creates a new instance with a known value already loaded.
		/// </summary>
		protected spzaq(ydwri resolution, byte[] encoded)
			: base(resolution)
		{
			content = encoded;
			contentLength = encoded.Length;
		}

		/// <summary>
		/// The type value.
		/// </summary>
		public byte[] ihtaf
		{
			get
			{
				return content;
			}
		}

		/// <summary>
		/// Temporary value disposal.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			// Each decode starts from empty, so bytes from an earlier value are never kept.
			content = null;
			contentLength = 0;
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Writes the data into an array.
		/// </summary>
		/// <param name="buffer">The byte array where to put the data.</param>
		/// <param name="offset">The offset where to put the data to.</param>
		/// <param name="count">The number of bytes to copy.</param>
		public override void vszwr(byte[] buffer, int offset, int count)
		{

			if (content == null)
			{
				content = new byte[count];
			}
			else
			{
				int wantedLength = contentLength + count;
				if (content.Length < wantedLength)
				{
					// Growth doubles the buffer; past 4095 the size rounds up to the next multiple
					// of 4096. For example 5000 becomes 8192.
					int size = Math.Max(content.Length * 2, wantedLength);
					if (size > 4095)
					{
						size = (size | 4095) + 1;
					}
					byte[] bytes = new byte[size];
					content.CopyTo(bytes, 0);
					content = bytes;
				}
			}
			Array.Copy(buffer, offset, content, contentLength, count);
			contentLength += count;
		}

		/// <summary>
		/// Signals that all data were processed.
		/// </summary>
		public override void qqtyr()
		{
			// A value that received no bytes ends as an empty array, not null.
			if (content == null)
			{
				content = new byte[0];
				return;
			}
			// Trims the spare capacity left by growth, so that ihtaf.Length equals the number of
			// bytes actually written.
			if (content.Length != contentLength)
			{
				byte[] bytes = new byte[contentLength];
				Array.Copy(content, 0, bytes, 0, contentLength);
				content = bytes;
			}
		}

		/// <summary>
		/// Byte count.
		/// </summary>
		public override int wwobp
		{
			get
			{
				return contentLength;
			}
		}

		/// <summary>
		/// Causes the type to encode itself to the encoder.
		/// </summary>
		/// <param name="encoder">The encoder that will receive the data.</param>
		public override void xshbp(qiytt encoder)
		{
			encoder.qxtfv(ogkpd, content);
		}

		/// <summary>
		/// Encodes value to a DER byte array.
		/// </summary>
		/// <returns>DER encoded value.</returns>
		public byte[] nrozr()
		{
			return qiytt.dznqq(this);
		}

	}
}
