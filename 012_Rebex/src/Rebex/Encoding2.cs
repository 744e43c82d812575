/*
 * Exposes the ASCII and system-default text encodings and forwards lookups by name or code page
 * straight to System.Text.Encoding.
 */
using System.Text;

namespace Rebex
{
	internal static class Encoding2
	{
		public static readonly Encoding ASCII = Encoding.ASCII;
		public static readonly Encoding Default = Encoding.Default;

		public static Encoding GetEncoding(string name)
		{
			return Encoding.GetEncoding(name);
		}

		public static Encoding GetEncoding(int codepage)
		{
			return Encoding.GetEncoding(codepage);
		}
	}
}
