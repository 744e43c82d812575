using System.Text;

namespace przdo
{
	/// <summary>
	/// The text encodings that the parsers and writers share.
	/// </summary>
	internal static class qhzro
	{
		/// <summary>
		/// US-ASCII (PrintableString and IA5String).
		/// </summary>
		public static readonly Encoding evpra = Encoding.ASCII;

		/// <summary>
		/// ISO-8859-1 (T61String values and free text), one character a byte.
		/// </summary>
		public static readonly Encoding cnqpz = Encoding.Latin1;

		/// <summary>
		/// ISO-8859-1, for reading armoured text out of binary data byte for byte.
		/// </summary>
		public static readonly Encoding rwyhv = Encoding.Latin1;

		/// <summary>
		/// UTF-8 without a byte order mark, for key files and comments.
		/// </summary>
		public static readonly Encoding vwasz = new UTF8Encoding(false);

		public static Encoding uiugf(string name)
		{
			return Encoding.GetEncoding(name);
		}

		/// <summary>
		/// Decodes without throwing on invalid bytes; they become replacement characters.
		/// </summary>
		public static string kjond(Encoding encoding, byte[] array, int index, int count)
		{
			Encoding lenient = (Encoding)encoding.Clone();
			lenient.DecoderFallback = DecoderFallback.ReplacementFallback;
			return lenient.GetString(array, index, count);
		}
	}
}
