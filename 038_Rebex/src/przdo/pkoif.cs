using System;
using System.Text;

namespace przdo
{
	/// <summary>
	/// ASN.1 compatible string encoder/decoder.
	/// </summary>
	internal class pkoif : spzaq
	{
		/// <summary>
		/// Null for string types with no known encoding; kmozv then stays null after decoding and
		/// ToString returns "".
		/// </summary>
		private Encoding stringEncoding;
		private string decodedValue;

		/// <summary>
		/// Unknown type string creator.
		/// </summary>
		/// <param name="resolution">Type.</param>
		/// <param name="encoded">The encoded bytes to be copied.</param>
		public pkoif(ydwri resolution, byte[] encoded)
			: base(resolution, encoded)
		{
		}

		/// <summary>
		/// If type is specified, value cannot be null (direct encode constructor).
		/// </summary>
		/// <param name="resolution">Type.</param>
		/// <param name="encoding">Encoding used to encode specified string.</param>
		/// <param name="value">String value.</param>
		public pkoif(ydwri resolution, Encoding encoding, string value)
			: base(resolution, encoding.GetBytes(value))
		{
			stringEncoding = encoding;
			decodedValue = value;
		}

		/// <summary>
		/// Default constructor (used for DER/BER decoding).
		/// </summary>
		public pkoif()
			: base()
		{
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			// The encoding is picked here, before content arrives, so that qqtyr can decode the
			// collected bytes.
			fcgca.jkthr(ydwri.opbrv, resolution, primitive);
			switch (resolution)
			{
				case ydwri.sxjef:
				case ydwri.qlwdv:
					stringEncoding = qhzro.evpra;
					break;
				case ydwri.vmjzv:
					stringEncoding = qhzro.uiugf(bg.ck(21262));
					break;
				case ydwri.vgyha:
					stringEncoding = Encoding.BigEndianUnicode;
					break;
				case ydwri.ntccg:
					stringEncoding = Encoding.UTF8;
					break;
				default:
					stringEncoding = null;
					break;
			}
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Converts encoded form to decoded form.
		/// </summary>
		public override void qqtyr()
		{
			base.qqtyr();
			// Without an encoding the raw bytes stay in ihtaf and no text is produced.
			if (stringEncoding != null)
			{
				decodedValue = stringEncoding.GetString(ihtaf, 0, ihtaf.Length);
			}
		}

		/// <summary>
		/// Gets decoded string value.
		/// </summary>
		public string kmozv
		{
			get
			{
				return decodedValue;
			}
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>Decoded string.</returns>
		public override string ToString()
		{
			if (decodedValue == null)
			{
				return "";
			}
			return decodedValue;
		}

		/// <summary>
		/// Creates a new primitive instance of <see cref="pkoif"/>.
		/// </summary>
		/// <param name="ber">Byte array to decode value from.</param>
		/// <returns>Primitive instance of <see cref="pkoif"/>.</returns>
		public static pkoif kikfs(byte[] ber)
		{
			pkoif value = new pkoif();
			fcgca.qjbrq(value, ber, 0, ber.Length);
			return value;
		}
	}
}
