/*
 * Exposes the ASCII and default encodings and lookups by name or codepage, each forwarding
 * directly to System.Text.Encoding.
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
