#region using

using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// Provides some encoding helpers for URL form encoding.
	/// </summary>
	internal static class UrlFormEncodingHelpers
	{
		#region methods ////////////////////////////////////////////////////////

		/// <summary>
		/// Encodes the specified name/value collection using HTTP URL encoding.
		/// </summary>
		/// <param name="values">The name/value collection to encode.</param>
		/// <returns>Encoded value.</returns>
		public static string Encode(NameValueCollection values)
		{
			if (values == null)
			{
				throw new ArgumentNullException("values");
			}

			if (values.Count == 0)
			{
				return string.Empty;
			}

			StringBuilder encoded = new StringBuilder();

			// Pairs are joined as name=value with '&' in collection order, so a="x y" and b="1"
			// give "a=x+y&b=1". A key with several values yields them comma-joined by the indexer.
			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0)
				{
					encoded.Append('&');
				}
				encoded.Append(UrlFormEncodingHelpers.UrlEncode(values.GetKey(i)));
				encoded.Append('=');
				encoded.Append(UrlFormEncodingHelpers.UrlEncode(values[i]));
			}

			return encoded.ToString();
		}

		/// <summary>
		/// Encodes the specified name/value collection using HTTP URL encoding.
		/// </summary>
		/// <param name="values">The name/value collection to encode.</param>
		/// <param name="stream">This stream is filled by encoded value.</param>
		internal static void Encode(NameValueCollection values, Stream stream)
		{
			if (values == null)
			{
				throw new ArgumentNullException("values");
			}
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (!stream.CanWrite)
			{
				throw new ArgumentException("Stream is not writeable.");
			}

			if (values.Count == 0)
			{
				return;
			}

			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0)
				{
					stream.WriteByte((byte)'&');
				}

				// A null key or value yields null bytes here, and Stream.Write rejects a null
				// buffer. The string overload instead appends nothing.
				byte[] enc = UrlFormEncodingHelpers.UrlEncodeToBytes(values.GetKey(i));
				stream.Write(enc, 0, enc.Length);
				stream.WriteByte((byte)'=');
				enc = UrlFormEncodingHelpers.UrlEncodeToBytes(values[i]);
				stream.Write(enc, 0, enc.Length);
			}
		}
		
		#endregion

		#region HTML URL encoding //////////////////////////////////////////////

		/// <summary>
		/// Encodes the specified string using HTML URL form encoding.
		/// </summary>
		/// <param name="value">The value to encode.</param>
		/// <returns>Encoded value.</returns>
		/// <remarks>
		/// Uses UTF encoding as default, because HTML 4.0 specifies that it is to be
		/// interpreted by user agent as UTF-8.
		/// </remarks>
		public static string UrlEncode(string value)
		{
			return UrlEncode(value, Encoding.UTF8);
		}

		/// <summary>
		/// Encodes the specified string using HTML URL form encoding.
		/// </summary>
		/// <param name="value">The value to encode.</param>
		/// <param name="encoding">The encoding used to encode the non-ASCII characters.</param>
		/// <returns>Encoded value.</returns>
		public static string UrlEncode(string value, Encoding encoding)
		{
			if (value == null)
			{
				return null;
			}

			byte[] encoded = UrlFormEncodingHelpers.UrlEncodeToBytes(value, encoding);
			return Encoding.ASCII.GetString(encoded, 0, encoded.Length);
		}

		/// <summary>
		/// Encodes the specified string using HTML URL form encoding.
		/// </summary>
		/// <param name="value">The value to encode.</param>
		/// <returns>Encoded value in bytes.</returns>
		/// <remarks>
		/// Uses UTF encoding as default, because HTML 4.0 specifies that it is to be
		/// interpreted by user agent as UTF-8.
		/// </remarks>
		public static byte[] UrlEncodeToBytes(string value)
		{
			return UrlEncodeToBytes(value, Encoding.UTF8);
		}

		/// <summary>
		/// Encodes the specified string using HTML URL form encoding.
		/// </summary>
		/// <param name="value">The value to encode.</param>
		/// <param name="encoding">The encoding used to encode the non-ASCII characters.</param>
		/// <returns>Encoded value in bytes.</returns>
		public static byte[] UrlEncodeToBytes(string value, Encoding encoding)
		{
			if (value == null)
			{
				return null;
			}

			byte[] bytes = encoding.GetBytes(value);
			return UrlFormEncodingHelpers.UrlEncode(bytes, 0, bytes.Length);
		}

		// encode and/or compress byte array
		private static byte[] UrlEncode(byte[] bytes, int offset, int count)
		{
			// Returns the input array itself, not a copy, when nothing needs escaping. Callers
			// here always pass offset 0 and the whole array.
			if (count == 0)
			{
				return bytes;
			}
			int numSpaces = 0;
			int numChars = 0; // numCharsToEncode
			int i;
			for (i = 0; i < count; ++i)
			{
				// Bytes above 127 cast to chars outside the safe set, so every byte of a multibyte
				// UTF-8 sequence is percent-escaped.
				char ch = (char)bytes[offset + i];
				if (ch == ' ')
				{
					++numSpaces;
				}
				else if (!UrlFormEncodingHelpers.IsSafe(ch))
				{
					numChars++;
				}
			}
			if (numSpaces == 0 && numChars == 0)
			{
				return bytes;
			}
			// Each escaped byte grows from one to three bytes, while a space stays one byte as
			// '+'. For example, "a b&" is 4 bytes with one escape, giving 6 bytes: "a+b%26".
			byte[] buf = new byte[count + numChars * 2];
			int pos = 0;

			for (i = 0; i < count; ++i)
			{
				byte b = bytes[offset + i];
				char ch = (char)b;

				if (UrlFormEncodingHelpers.IsSafe(ch))
				{
					buf[pos++] = b;
				}
				else if (ch == ' ')
				{
					buf[pos++] = (byte)'+';
				}
				else
				{
					buf[pos++] = (byte)'%';
					buf[pos++] = (byte)UrlFormEncodingHelpers.IntToHex((b >> 4) & 15);
					buf[pos++] = (byte)UrlFormEncodingHelpers.IntToHex(b & 15);
				}
			}
			return buf;
		}

		private static char IntToHex(int n)
		{
			if (n <= 9)
			{
				return (char)(n + (int)'0');
			}
			else
			{
				// Uses lowercase hex digits, so 0xE9 becomes "%e9".
				return (char)(n - 10 + (int)'a');
			}
		}

		// Set of safe chars, from RFC 1738.5 minus '+'
		private static bool IsSafe(char ch)
		{
			if (ch >= 'a' && ch <= 'z' || ch >= 'A' && ch <= 'Z' || ch >= '0' && ch <= '9')
				return true;

			switch (ch)
			{
				case '-':
				case '!':
				case '*':
				case '_':
				case '.':
				case '(':
				case ')':
				case '\'':
					return true;
			}
			return false;
		}
		#endregion
	}
}
