using System.Text;

namespace tzguv
{
	/// <summary>
	/// The text encodings of the ASN.1 strings and labels.
	/// </summary>
	internal static class worke
	{
		/// <summary>
		/// US-ASCII (IA5String and PrintableString values, fixed labels).
		/// </summary>
		public static readonly Encoding rvkfe = Encoding.ASCII;

		/// <summary>
		/// UTF-8 without a byte order mark (UTF8String values).
		/// </summary>
		public static readonly Encoding ooahd = new UTF8Encoding(false);

		/// <summary>
		/// The default encoding of this platform.
		/// </summary>
		public static readonly Encoding ppxgw = Encoding.Default;
	}
}
