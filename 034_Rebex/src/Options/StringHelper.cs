/*
 * Null-checked wrappers over string search and replace, plus two parsers that turn hexadecimal
 * text into bytes.
 */
using System;

namespace Options
{
	internal static class StringHelper
	{
		public static int LastIndexOfAnyChar(string str, params char[] anyOf)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");

			return str.LastIndexOfAny(anyOf);
		}
		public static int IndexOfAnyChar(string str, params char[] anyOf)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");

			return str.IndexOfAny(anyOf);
		}

		public static bool ContainsText(string str, string anyOf)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");

			return str.Contains(anyOf);
		}
        public static string ReplaceText(string str, string anyOf, string value)
        {
            if (str == null)
                throw new ArgumentNullException("str", "String cannot be null.");

            return str.Replace(anyOf,value);
        }
       
		public static byte[] ParseSeparatedHex(string data)
		{
			if (data == null)
				throw new ArgumentNullException("data", "String cannot be null.");

			if (data.Length == 0)
				return new byte[0];

			// Expects two-digit pairs with one separator between them, as BitConverter.ToString
			// produces, so "0A-FF" (length 5) gives 5/3+1 = 2 bytes, read from offsets 0 and 3.
			// Other lengths may make Substring throw.
			byte[] b = new byte[data.Length / 3 + 1];
			for (int i = 0, j = 0; i < b.Length; i++, j += 3)
				b[i] = Convert.ToByte(data.Substring(j, 2), 16);

			return b;
		}

		public static byte[] ParseHex(string data)
		{
			if (data == null)
				throw new ArgumentNullException("data", "String cannot be null.");

			if (data.Length == 0)
				return new byte[0];

			// Reads two digits per byte, so "0AFF" gives {0x0A, 0xFF}, and a lone trailing digit
			// is dropped because the length is halved with truncation.
			byte[] b = new byte[data.Length / 2];
			for (int i = 0, j = 0; i < b.Length; i++, j += 2)
				b[i] = Convert.ToByte(data.Substring(j, 2), 16);

			return b;
		}
	}
}
