using System;

namespace przdo
{

	/// <summary>
	/// ASN.1: Enumerated.
	/// </summary>
	internal class okmzr : spzaq
	{

		/// <summary>
		/// Gets the decoded value.
		/// </summary>
		/// <value>The int that has been decoded from the ASN.1 value.</value>
		public int? kbhay
		{
			get
			{
				byte[] octets = ihtaf;
				// Only single-byte contents decode; longer or empty contents give null.
				if ((octets != null) && (ihtaf.Length == 1))
				{
					int result = ihtaf[0];
					return result;
				}
				return null;
			}
		}

		internal okmzr()
			: base()
		{
		}

		/// <summary>
		/// Creates a new Enumerated ASN.1 value representing the specified integer value.
		/// </summary>
		/// <param name="v">Value to encode.</param>
		public okmzr(int v)
			: this(new byte[] { (byte)v }, false)
		{
			// The byte cast has already run, so for values above 255 the exception is what rejects
			// them. Negative values are never rejected and keep only their low byte.
			if (v <= 0xFF)
			{
				return;
			}
			throw khwxb.sirmd(bg.ck(22062), v, bg.ck(37861));
		}

		/// <summary>
		/// Enumerated value creator.
		/// </summary>
		/// <param name="value">The byte array to be copied.</param>
		public okmzr(byte[] value)
			: this(value, true)
		{
		}

		/// <summary>
		/// Enumerated value creator.
		/// </summary>
		/// <param name="value">The byte array to be copied.</param>
		/// <param name="copy">Copy buffer or use direct reference?</param>
		public okmzr(byte[] value, bool copy)
			: base(ydwri.mehmm, copy ? CloneBytes(value) : value)
		{
		}

		private static byte[] CloneBytes(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(bg.ck(23599));
			}
			return (byte[])value.Clone();
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			fcgca.jkthr(ydwri.mehmm, resolution, primitive);
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Creates a new primitive instance of <see cref="okmzr"/>.
		/// </summary>
		/// <param name="ber">Byte array to decode value from.</param>
		/// <returns>Primitive instance of <see cref="okmzr"/>.</returns>
		public static okmzr yzsab(byte[] ber)
		{
			okmzr value = new okmzr();
			fcgca.qjbrq(value, ber, 0, ber.Length);
			return value;
		}

	}
}
