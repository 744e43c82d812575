/*
 * Exposes shared default and ASCII encodings and looks encodings up by name or code page, passing
 * each request straight to System.Text.Encoding.
 */
namespace App.Encodings {
    internal static class EncodingHelper {
        public static readonly System.Text.Encoding DefaultEncoding = System.Text.Encoding.Default;
        /// <summary>
        /// Throws ArgumentException when the name is not a known encoding.
        /// </summary>
        public static System.Text.Encoding GetEncoding(string e)
        {
            return System.Text.Encoding.GetEncoding(e);
        }

        public static System.Text.Encoding GetEncoding(int e)
        {
            return System.Text.Encoding.GetEncoding(e);
        }

        /// <summary>
        /// Characters outside 7-bit ASCII are encoded as '?', so text with them does not
        /// round-trip.
        /// </summary>
        public static readonly System.Text.Encoding AsciiEncoding = System.Text.Encoding.ASCII;
    }
}
