/*
 * Wraps System.Text.Encoding lookups by name or code page, and exposes shared ASCII and
 * platform-default encodings.
 */
namespace Encodings
{
    internal static class EncodingHelper
    {
        public static System.Text.Encoding GetEncoding(string name)
        {
            return System.Text.Encoding.GetEncoding(name);
        }

        public static System.Text.Encoding GetEncoding(int codePage)
        {
            return System.Text.Encoding.GetEncoding(codePage);
        }

        public static readonly System.Text.Encoding AsciiEncoding = System.Text.Encoding.ASCII;
        /// <summary>
        /// Encoding.Default depends on the runtime: it is the system ANSI code page on .NET
        /// Framework and UTF-8 on .NET Core.
        /// </summary>
        public static readonly System.Text.Encoding DefaultEncoding = System.Text.Encoding.Default;
    }
}
