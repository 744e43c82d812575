using System;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// ASN.1: OctetString.
	/// </summary>
	internal class iwlcz : spzaq
	{

		internal iwlcz()
			: base()
		{
		}

		/// <summary>
		/// Octet string creator.
		/// </summary>
		/// <param name="value">The byte array to be copied.</param>
		public iwlcz(byte[] value)
			: this(value, true)
		{
		}

		/// <summary>
		/// Octet string creator.
		/// </summary>
		/// <param name="buffer">The byte array to be copied.</param>
		/// <param name="offset">The offset where to start copying.</param>
		/// <param name="count">The amount of bytes to be copied.</param>
		public iwlcz(byte[] buffer, int offset, int count)
			: this(CopyBytes(buffer, offset, count), true)
		{
		}

		/// <summary>
		/// Octet string creator.
		/// </summary>
		/// <param name="value">The byte array to be copied.</param>
		/// <param name="copy">Copy buffer or use direct reference?</param>
		public iwlcz(byte[] value, bool copy)
			: base(ydwri.nkxnm, copy ? CopyBytes(value, 0, value.Length) : value)
		{
		}

		/// <summary>
		/// Throws ArgumentNullException for a null buffer; offset and count are range-checked by
		/// Array.Copy.
		/// </summary>
		private static byte[] CopyBytes(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(bg.ck(23599));
			}
			byte[] bytes = new byte[count];
			Array.Copy(buffer, offset, bytes, 0, count);
			return bytes;
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			fcgca.jkthr(ydwri.nkxnm, resolution, primitive);
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Creates a new primitive instance of <see cref="iwlcz"/>.
		/// </summary>
		/// <param name="ber">Byte array to decode value from.</param>
		/// <returns>Primitive instance of <see cref="iwlcz"/>.</returns>
		public static iwlcz hakcv(byte[] ber)
		{
			iwlcz value = new iwlcz();
			fcgca.qjbrq(value, ber, 0, ber.Length);
			return value;
		}
	}
}
