using System;
using System.Text;

namespace Rebex
{
	/// <summary>
	/// The text encodings the components use, in one place. Code pages other than the built-in
	/// ones (windows-1252, IBM437, ...) come from the code-pages provider, registered once here.
	/// </summary>
	internal static class EncodingTools
	{
		static EncodingTools()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		public static Encoding ASCII => Encoding.ASCII;

		/// <summary>
		/// UTF-8 without a byte order mark.
		/// </summary>
		public static Encoding UTF8 { get; } = new UTF8Encoding(false);

		public static Encoding Default => Encoding.Default;

		public static Encoding GetEncoding(string name)
		{
			return Encoding.GetEncoding(name);
		}

		public static bool IsUtf8(Encoding encoding)
		{
			return encoding != null && encoding.CodePage == Encoding.UTF8.CodePage;
		}

		public static string GetString(Encoding encoding, byte[] bytes)
		{
			if (encoding == null)
				throw new ArgumentNullException("encoding");
			if (bytes == null)
				throw new ArgumentNullException("bytes");

			return encoding.GetString(bytes, 0, bytes.Length);
		}
	}
}
