/*
 * Gives the app one place to get text encodings: fixed ASCII and system-default instances, plus
 * lookups by name or code page.
 */
namespace App.Text
{
	using System.Text;


	internal static class EncodingHelper
	{
		public readonly static Encoding Ascii = System.Text.Encoding.ASCII;
		public readonly static Encoding Default = System.Text.Encoding.Default;


		public static Encoding GetEncoding(string name)
		{
			return Encoding.GetEncoding(name);
		}

		public static Encoding GetEncoding(int codePage)
		{
			return Encoding.GetEncoding(codePage);
		}
	}
}
