/*
 * Exposes the framework's encoding lookups and two fixed encodings as static members, so callers
 * get encodings by name, by code page number or as ready instances.
 */
using System.Text;
#pragma warning disable 1591

namespace Encodings
{
    internal static class EncodingHelper
    {
        public static Encoding GetEncoding(string e)
        {
            return Encoding.GetEncoding(e);
        }

        public static Encoding GetEncoding(int e)
        {
            return Encoding.GetEncoding(e);
        }

        public static readonly Encoding AsciiEncoding = Encoding.ASCII;
        /// <summary>
        /// Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on .NET Core
        /// and later.
        /// </summary>
        public static readonly Encoding DefaultEncoding = Encoding.Default;
    }
}
