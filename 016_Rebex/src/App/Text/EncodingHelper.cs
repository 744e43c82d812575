/*
 * Wraps lookups of .NET text encodings by name or code page, and exposes shared ASCII and default
 * encoding instances.
 */
using System.Text;

namespace App.Text
{
	internal static class EncodingHelper
	{
		public static System.Text.Encoding GetEncoding(string e)
		{
			return System.Text.Encoding.GetEncoding(e);
		}

		public static System.Text.Encoding GetEncoding(int e)
		{
			return System.Text.Encoding.GetEncoding(e);
		}

		public static readonly System.Text.Encoding AsciiEncoding = ASCIIEncoding.ASCII;

		/// <summary>
		/// Encoding.Default depends on the runtime: UTF-8 on .NET Core, and the system ANSI code
		/// page on .NET Framework.
		/// </summary>
		public static readonly System.Text.Encoding DefaultEncoding = System.Text.Encoding.Default;
	}
}
