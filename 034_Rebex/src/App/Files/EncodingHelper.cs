/*
 * Thin static wrappers that look up a text encoding by name or code page, plus two shared
 * encodings.
 */
using System.Text;

namespace App.Files
{
	internal static class EncodingHelper
	{
		public static Encoding GetEncoding(string name)
		{
			return Encoding.GetEncoding(name);
		}

		public static Encoding GetEncoding(int codepage)
		{
			return Encoding.GetEncoding(codepage);
		}

		public static readonly Encoding AsciiEncoding = Encoding.ASCII;
		/// <summary>
		/// Encoding.Default depends on the runtime and system settings, so the same bytes may
		/// decode differently on other machines.
		/// </summary>
		public static readonly Encoding DefaultEncoding = Encoding.Default;
	}
}
