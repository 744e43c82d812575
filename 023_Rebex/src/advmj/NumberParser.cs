using System;
using System.Globalization;
using System.Security.Cryptography;

using advmj;

namespace advmj
{
    internal static class NumberParser
    {
        /// <summary>
        /// Parses with double.TryParse and returns false instead of throwing on bad input.
        /// </summary>
        public static bool TryParseDouble(string s, NumberStyles style, IFormatProvider provider, out double result)
        {
            return double.TryParse(s, style, provider, out result);
        }
    }
}
