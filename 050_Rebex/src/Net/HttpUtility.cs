/*
 * Form-encodes a name/value collection as key=value pairs joined by '&', either into a string or
 * written straight to a stream. Each key and value is converted to bytes, UTF-8 by default.
 * UrlEncodeBytes then keeps letters, digits and -_.!*()' unchanged, maps spaces to '+', and writes
 * every other byte as '%' plus two lowercase hex digits.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace Rebex.Net
{
	internal static class HttpUtility
	{
		public static string EncodeValues(NameValueCollection values)
		{
			if (values == null)
				throw new ArgumentNullException("values");

			// check
			if (values.Count == 0)
				return string.Empty;

			// encode
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0)
					sb.Append('&');

				// A null key or value makes UrlEncode return null, which StringBuilder.Append adds
				// as nothing, so the pair comes out as "=value" or "key=".
				sb.Append(UrlEncode(values.GetKey(i)));
				sb.Append('=');
				sb.Append(UrlEncode(values[i]));
			}

			// return result
			return sb.ToString();
		}

		internal static void WriteValues(NameValueCollection values, Stream stream)
		{
			if (values == null)
				throw new ArgumentNullException("values");
			if (stream == null)
				throw new ArgumentNullException("stream");
			if (!stream.CanWrite)
				throw new ArgumentException("Stream is not writeable.");

			// nothing to do
			if (values.Count == 0)
				return;

			// encode
			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0)
					stream.WriteByte((byte)'&');

				byte[] key = UrlEncodeToBytes(values.GetKey(i));
				stream.Write(key, 0, key.Length);
				stream.WriteByte((byte)'=');

				byte[] value = UrlEncodeToBytes(values[i]);
				stream.Write(value, 0, value.Length);
			}
		}

		public static string UrlEncode(string value)
		{
			return UrlEncode(value, Encoding.UTF8);
		}

		public static string UrlEncode(string value, Encoding encoding)
		{
			if (value == null)
				return null;

			// encode it
			byte[] result = UrlEncodeToBytes(value, encoding);
			return Encoding.ASCII.GetString(result, 0, result.Length);
		}

		public static byte[] UrlEncodeToBytes(string value)
		{
			return UrlEncodeToBytes(value, Encoding.UTF8);
		}

		public static byte[] UrlEncodeToBytes(string value, Encoding encoding)
		{
			if (value == null)
				return null;

			// encode it
			byte[] result = encoding.GetBytes(value);
			return UrlEncodeBytes(result, 0, result.Length);
		}

		private static byte[] UrlEncodeBytes(byte[] bytes, int offset, int count)
		{
			// if empty array
			if (count == 0)
				return bytes;

			int i;
			int spaces = 0;
			int unsafeCount = 0;
			char c;

			// count all space characters (not really necessary) and unsafe characters
			for (i = 0; i < count; i++)
			{
				// Casting a byte to char maps 0–255 directly, so every byte above 127, such as
				// those in UTF-8 multibyte sequences, misses the ASCII ranges and is counted as
				// unsafe.
				c = (char)bytes[offset + i];
				if (c == ' ')
					spaces++;
				else if (!IsSafe(c))
					unsafeCount++;
			}

			// do we need to do anything?
			if (spaces == 0 && unsafeCount == 0)
				return bytes; // no need to reallocate

			// A space stays one byte ('+') and each unsafe byte grows from one to three, hence two
			// extra per unsafe byte; for example "a b&" has one space and one unsafe byte, giving
			// 4 + 2 = 6 bytes: a+b%26.
			byte[] escaped = new byte[count + (2 * unsafeCount)];
			int pos = 0;
			for (i = 0; i < count; i++)
			{
				byte b = bytes[offset + i];
				c = (char)b;
				if (IsSafe(c))
					escaped[pos++] = b;
				else if (c == ' ')
					escaped[pos++] = 0x2B; // '+'
				else
				{
					escaped[pos++] = 0x25; // '%'
					// The high nibble is written first, so byte 0xE9 becomes %e9.
					escaped[pos++] = (byte)ToHexChar((b >> 4) & 0xf);
					escaped[pos++] = (byte)ToHexChar(b & 0xf);
				}
			}

			return escaped;
		}

		private static char ToHexChar(int num)
		{
			// num is 0–15 here; values 10–15 map to lowercase 'a'–'f'.
			if (num <= 9)
				return (char)(num + '0');
			return (char)((num - 10) + 'a');
		}

		private static bool IsSafe(char ch)
		{
			if (((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z')) || ((ch >= '0') && (ch <= '9')))
				return true;

			switch (ch)
			{
				case '-':
				case '_':
				case '.':
				case '!':
				case '*':
				case '(':
				case ')':
				case '\'':
					return true;
			}

			return false;
		}
	}
}
