using System;
using System.IO;
using ChunkedMemoryStream = idwzl.ChunkedMemoryStream;

namespace przdo
{

	/// <summary>
	/// ASN.1 octet string builder.
	/// </summary>
	internal class yygcf : cpnij, xhzls
	{
		private ChunkedMemoryStream content;

		/// <summary>
		/// Creates a new default instance.
		/// </summary>
		public yygcf()
			: this(new byte[0])
		{
		}

		/// <summary>
		/// Initializes a new instance of the OctetStringBuilder class.
		/// </summary>
		/// <param name="bytes">Byte array to copy.</param>
		/// <exception cref="ArgumentNullException">Given byte array cannot be null.</exception>
		public yygcf(byte[] bytes)
			: base(ydwri.nkxnm)
		{
			if (bytes == null)
			{
				throw new ArgumentNullException(bg.ck(23599));
			}
			content = new ChunkedMemoryStream();
			content.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Initializes a new instance of the OctetStringBuilder class.
		/// </summary>
		/// <param name="buffer">Memory buffer to use instead of copy.</param>
		public yygcf(ChunkedMemoryStream buffer)
			: base(ydwri.nkxnm)
		{
			content = buffer;
		}

		/// <summary>
		/// Temporary value disposal.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			fcgca.jkthr(ydwri.nkxnm, resolution, primitive);
			// A fresh buffer replaces the old one, so a builder from wkklv made earlier keeps the
			// old bytes.
			content = new ChunkedMemoryStream();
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
			content.Write(buffer, offset, count);
		}

		/// <summary>
		/// Signals that all data were processed.
		/// </summary>
		public override void qqtyr()
		{
		}

		/// <summary>
		/// Byte count.
		/// </summary>
		public override int wwobp
		{
			get
			{
				return (int)content.Length;
			}
		}

		/// <summary>
		/// Causes the type to encode itself to the encoder.
		/// </summary>
		/// <param name="encoder">The encoder that will receive the data.</param>
		public override void xshbp(qiytt encoder)
		{
			encoder.hexfj(ogkpd, content);
		}

		/// <summary>
		/// Gets raw bytes.
		/// </summary>
		public byte[] fyldo()
		{
			return content.GetBuffer();
		}

		/// <summary>
		/// Writes octets to stream.
		/// </summary>
		/// <param name="stream">Stream to write value to.</param>
		public void zaiio(Stream stream)
		{
			content.WriteToStream(stream);
		}

		/// <summary>
		/// Gets a new builder over the same buffer.
		/// </summary>
		/// <returns>New builder sharing the underlying buffer.</returns>
		internal yygcf wkklv()
		{
			// Both builders share one buffer, so writes through either are seen by both.
			return new yygcf(content);
		}

		/// <summary>
		/// Provides access to fragments.
		/// </summary>
		/// <param name="accessMethod">Method returning chunks.</param>
		internal void acgay(Action<byte[], int> accessMethod)
		{
			content.ForEach(accessMethod);
		}

		/// <summary>
		/// Gets direct reference to underlying buffer.
		/// </summary>
		/// <returns>Underlying buffer.</returns>
		internal idwzl.cvvhw<byte> eayev()
		{
			return content;
		}

		/// <summary>
		/// Gets a new stream wrapping the value.
		/// </summary>
		internal Stream dwzat()
		{
			// An empty value gets its own read-only empty stream and is never passed to CreateReadWriteView.
			if (content.Length == 0)
			{
				return new MemoryStream(new byte[0], false);
			}
			return content.CreateReadWriteView(0, content.Length);
		}
	}
}
