/*
 * Wraps the framework's Encoding lookups in static members. Two fixed encodings are cached in
 * readonly fields when the class is first used, and the two methods look up any other encoding by
 * name or by code page on each call.
 */
using System.Text;

namespace Encodings
{
    internal static class EncodingHelper
    {
        /// <summary>
        /// Specifies US-ASCII encoding.
        /// </summary>
        public static readonly System.Text.Encoding Ascii = System.Text.Encoding.ASCII;

        /// <summary>
        /// Specifies default operating system encoding.
        /// </summary>
        public static readonly System.Text.Encoding Default = System.Text.Encoding.Default;

        /// <summary>
        /// Passes the name straight to Encoding.GetEncoding, which throws ArgumentException for an
        /// unknown name rather than returning null.
        /// </summary>
        public static System.Text.Encoding GetEncodingByName(string name)
        {
            return System.Text.Encoding.GetEncoding(name);
        }

        public static System.Text.Encoding GetEncodingByCodePage(int codePage)
        {
            return System.Text.Encoding.GetEncoding(codePage);
        }
    }
}
