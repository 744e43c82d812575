using System;

namespace przdo
{

	/// <summary>
	/// ASN.1: BOOLEAN.
	/// </summary>
	internal class fwwts : spzaq
	{
		/// <summary>
		/// Creates a new instance without initializing the value.
		/// </summary>
		public fwwts()
			: base()
		{
		}

		/// <summary>
		/// Creates a new <see cref="Boolean"/> ASN.1 value representing the specified boolean value.
		/// </summary>
		/// <param name="v">Value to encode.</param>
		public fwwts(bool v)
			: base(ydwri.yaawx, EncodeBoolean(v))
		{
		}

		private static byte[] EncodeBoolean(bool v)
		{
			// True is encoded as 0xFF, the DER form.
			return new byte[] { v ? (byte)255 : (byte)0 };
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			fcgca.jkthr(ydwri.yaawx, resolution, primitive);
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Gets the decoded value.
		/// </summary>
		/// <returns>The boolean that has been decoded from the ASN.1 value.</returns>
		public bool ybvfu()
		{
			byte[] octets = ihtaf;
			if ((octets != null) && (octets.Length == 1))
			{
				// Only 0xFF counts as true; any other byte, or a length other than one, reads as
				// false.
				return octets[0] == 0xFF;
			}
			return false;
		}

		/// <summary>
		/// Creates a new primitive instance of <see cref="fwwts"/>.
		/// </summary>
		/// <param name="ber">Byte array to decode value from.</param>
		/// <returns>Primitive instance of <see cref="fwwts"/>.</returns>
		public static fwwts babmf(byte[] ber)
		{
			fwwts value = new fwwts();
			fcgca.qjbrq(value, ber, 0, ber.Length);
			return value;
		}
	}
}
