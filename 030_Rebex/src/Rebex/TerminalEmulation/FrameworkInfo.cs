/*
 * Builds ESC [ 37 ; ... ] control strings that carry a connection id or an encoding's code page,
 * or that switch between unified and original response encoding.
 */
namespace Rebex.TerminalEmulation
{
	internal static class FrameworkInfo
	{
		public static string GetConnectionIdSequence(int guid)
		{
			return string.Format("\x1B[37;{0}]", guid);
		}

		public static string GetEstablishUnifiedResponseEncodingSequence(System.Text.Encoding encoding)
		{
			// The code page number is embedded as is, so UTF-8 (65001) gives ESC [37;1;65001].
			var codePage = encoding.CodePage;
			return string.Format("\x1B[37;1;{0}]", codePage);
		}

		public static string UseUnifiedResponseEncoding
		{
			get { return "\x1B[37;2;0]"; }
		}

		public static string UseOriginalResponseEncoding
		{
			get { return "\x1B[37;2;1]"; }
		}
	}
}
