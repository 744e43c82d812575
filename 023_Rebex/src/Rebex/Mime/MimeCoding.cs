using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex.Mime.Headers;

namespace Rebex.Mime
{
	/// <summary>
	/// The encodings of MIME: encoded words (RFC 2047), parameter values (RFC 2231), quoted-printable and
	/// base64 bodies, header folding, charsets.
	/// </summary>
	internal static class MimeCoding
	{
		internal static readonly Encoding Latin1 = Encoding.Latin1;

		static MimeCoding()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		internal static Encoding GetEncoding(string charset, Encoding fallback)
		{
			if (string.IsNullOrEmpty(charset))
				return fallback;
			try
			{
				return Encoding.GetEncoding(charset.Trim().Trim('"'));
			}
			catch (ArgumentException)
			{
				return fallback;
			}
		}

		internal static bool IsAscii(string s)
		{
			if (s == null)
				return true;
			foreach (char c in s)
				if (c >= 127 || (c < 32 && c != '\t'))
					return false;
			return true;
		}

		/// <summary>Header bytes: UTF-8 where they are valid UTF-8, else Latin-1.</summary>
		internal static string DecodeHeaderBytes(byte[] data, int offset, int count)
		{
			try
			{
				return new UTF8Encoding(false, true).GetString(data, offset, count);
			}
			catch (DecoderFallbackException)
			{
				return Latin1.GetString(data, offset, count);
			}
		}

		internal static string QuotePhrase(string s)
		{
			foreach (char c in s)
				if (!(char.IsLetterOrDigit(c) || c == ' ' || "!#$%&'*+-/=?^_`{|}~".IndexOf(c) >= 0))
					return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			return s;
		}

		internal static string QuoteParameter(string s)
		{
			foreach (char c in s)
				if (c <= ' ' || "()<>@,;:\\\"/[]?=".IndexOf(c) >= 0)
					return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			return s.Length == 0 ? "\"\"" : s;
		}

		internal static string Unquote(string s)
		{
			if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 1; i < s.Length - 1; i++)
				{
					if (s[i] == '\\' && i + 1 < s.Length - 1)
						i++;
					sb.Append(s[i]);
				}
				return sb.ToString();
			}
			return s;
		}

		/// <summary>Runs of white space (folding included) become one space.</summary>
		internal static string Collapse(string s)
		{
			StringBuilder sb = new StringBuilder();
			bool space = false;
			foreach (char c in s)
			{
				if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
				{
					space = true;
					continue;
				}
				if (space && sb.Length > 0)
					sb.Append(' ');
				space = false;
				sb.Append(c);
			}
			if (space && sb.Length > 0)
				sb.Append(' ');
			return sb.ToString();
		}

		/// <summary>Splits "value; a=b; c="d;e"" at the semicolons outside quotes.</summary>
		internal static string[] SplitParameters(string text)
		{
			List<string> parts = new List<string>();
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '"')
					quoted = !quoted;
				else if (c == '\\' && quoted && i + 1 < text.Length)
				{
					sb.Append(c).Append(text[++i]);
					continue;
				}
				if (c == ';' && !quoted)
				{
					parts.Add(sb.ToString());
					sb.Length = 0;
				}
				else if (c != '\r' && c != '\n')
					sb.Append(c);
			}
			parts.Add(sb.ToString());
			return parts.ToArray();
		}

		/// <summary>Joins RFC 2231 pieces (the extended ones marked with \u0001): charset'language'%XX.</summary>
		internal static string DecodeExtendedValue(string joined)
		{
			string[] pieces = joined.Split('\u0001');
			string charset = null;
			MemoryStream bytes = new MemoryStream();
			foreach (string p in pieces)
			{
				string piece = p;
				if (charset == null && piece.IndexOf('\'') >= 0 && piece.IndexOf('\'', piece.IndexOf('\'') + 1) > 0)
				{
					int q1 = piece.IndexOf('\'');
					int q2 = piece.IndexOf('\'', q1 + 1);
					charset = piece.Substring(0, q1);
					piece = piece.Substring(q2 + 1);
				}
				for (int i = 0; i < piece.Length; i++)
				{
					if (piece[i] == '%' && i + 2 < piece.Length + 0 && IsHex(piece[i + 1]) && IsHex(piece[i + 2]))
					{
						bytes.WriteByte(Convert.ToByte(piece.Substring(i + 1, 2), 16));
						i += 2;
					}
					else
					{
						byte[] b = Encoding.UTF8.GetBytes(piece[i].ToString());
						bytes.Write(b, 0, b.Length);
					}
				}
			}
			return GetEncoding(charset, Encoding.UTF8).GetString(bytes.ToArray());
		}

		internal static string EncodeExtendedValue(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(value))
			{
				if ((b >= 'a' && b <= 'z') || (b >= 'A' && b <= 'Z') || (b >= '0' && b <= '9') || b == '.' || b == '-' || b == '_')
					sb.Append((char)b);
				else
					sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}

		private static bool IsHex(char c)
		{
			return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
		}

		/// <summary>
		/// Decodes the encoded words ("=?charset?B|Q?text?=") of a header value; white space between two
		/// encoded words is dropped.
		/// </summary>
		internal static string DecodeWords(string value)
		{
			if (value == null || value.IndexOf("=?", StringComparison.Ordinal) < 0)
				return value;
			StringBuilder sb = new StringBuilder();
			int pos = 0;
			bool lastWasWord = false;
			while (pos < value.Length)
			{
				int start = value.IndexOf("=?", pos, StringComparison.Ordinal);
				string decoded = null;
				int end = -1;
				if (start >= 0)
				{
					int q1 = value.IndexOf('?', start + 2);
					int q2 = q1 < 0 ? -1 : value.IndexOf('?', q1 + 1);
					end = q2 < 0 ? -1 : value.IndexOf("?=", q2 + 1, StringComparison.Ordinal);
					if (end > 0 && q2 == q1 + 2)
						decoded = DecodeWord(value.Substring(start + 2, q1 - start - 2), value[q1 + 1], value.Substring(q2 + 1, end - q2 - 1));
				}
				if (decoded == null)
				{
					int next = start < 0 ? value.Length : start + 2;
					sb.Append(value, pos, next - pos);
					if (value.Substring(pos, next - pos).Trim().Length > 0)
						lastWasWord = false;
					pos = next;
					continue;
				}
				string between = value.Substring(pos, start - pos);
				if (!(lastWasWord && between.Trim().Length == 0))
					sb.Append(between);
				sb.Append(decoded);
				lastWasWord = true;
				pos = end + 2;
			}
			return sb.ToString();
		}

		private static string DecodeWord(string charset, char encoding, string text)
		{
			int star = charset.IndexOf('*');
			if (star >= 0)
				charset = charset.Substring(0, star);
			Encoding enc = GetEncoding(charset, null);
			if (enc == null)
				return null;
			try
			{
				byte[] bytes;
				if (encoding == 'B' || encoding == 'b')
					bytes = Convert.FromBase64String(text);
				else if (encoding == 'Q' || encoding == 'q')
					bytes = DecodeQuotedPrintable(Latin1.GetBytes(text.Replace('_', ' ')));
				else
					return null;
				return enc.GetString(bytes);
			}
			catch (FormatException)
			{
				return null;
			}
		}

		/// <summary>One header word as base64 encoded words of UTF-8, each at most 75 characters.</summary>
		internal static string EncodeWord(string text)
		{
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < text.Length)
			{
				int n = Math.Min(text.Length - i, 30);
				if (char.IsHighSurrogate(text[i + n - 1]) && i + n < text.Length)
					n--;
				if (sb.Length > 0)
					sb.Append(' ');
				sb.Append("=?utf-8?B?").Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(text.Substring(i, n)))).Append("?=");
				i += n;
			}
			return sb.ToString();
		}

		/// <summary>Unstructured text (Subject): the words with characters outside ASCII become encoded words.</summary>
		internal static string EncodeText(string text)
		{
			return EncodeWord(text);
		}

		/// <summary>Folds a header line at white space so that lines stay under 78 characters where they can.</summary>
		internal static string Fold(string line)
		{
			if (line.IndexOf('\n') >= 0)
				line = line.Replace("\r\n\t", "\u0002").Replace("\r\n ", "\u0002").Replace("\r", "").Replace("\n", " ");
			StringBuilder sb = new StringBuilder();
			int lineStart = 0;
			int lastSpace = -1;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '\u0002')
				{
					sb.Append("\r\n\t");
					lineStart = sb.Length - 1;
					lastSpace = -1;
					continue;
				}
				if (c == ' ' && i > 0)
					lastSpace = sb.Length;
				sb.Append(c);
				if (sb.Length - lineStart > 76 && lastSpace > lineStart + 1)
				{
					sb.Insert(lastSpace, "\r\n");
					lineStart = lastSpace + 2;
					lastSpace = -1;
				}
			}
			return sb.ToString();
		}

		internal static TransferEncoding ParseTransferEncoding(string value)
		{
			switch (value.Trim().ToLowerInvariant())
			{
				case "7bit": return TransferEncoding.SevenBit;
				case "8bit": return TransferEncoding.EightBit;
				case "binary": return TransferEncoding.Binary;
				case "quoted-printable": return TransferEncoding.QuotedPrintable;
				case "base64": return TransferEncoding.Base64;
				default: return TransferEncoding.Default;
			}
		}

		internal static string TransferEncodingName(TransferEncoding value)
		{
			switch (value)
			{
				case TransferEncoding.EightBit: return "8bit";
				case TransferEncoding.Binary: return "binary";
				case TransferEncoding.QuotedPrintable: return "quoted-printable";
				case TransferEncoding.Base64: return "base64";
				default: return "7bit";
			}
		}

		internal static byte[] DecodeQuotedPrintable(byte[] data)
		{
			MemoryStream ms = new MemoryStream(data.Length);
			for (int i = 0; i < data.Length; i++)
			{
				byte b = data[i];
				if (b == '=')
				{
					if (i + 2 < data.Length && IsHex((char)data[i + 1]) && IsHex((char)data[i + 2]))
					{
						ms.WriteByte(Convert.ToByte(Latin1.GetString(data, i + 1, 2), 16));
						i += 2;
						continue;
					}
					// a soft line break: "=" at the end of a line (trailing white space allowed)
					int j = i + 1;
					while (j < data.Length && (data[j] == ' ' || data[j] == '\t'))
						j++;
					if (j < data.Length && data[j] == '\r')
						j++;
					if (j < data.Length && data[j] == '\n')
					{
						i = j;
						continue;
					}
					if (j >= data.Length)
						break;
				}
				ms.WriteByte(b);
			}
			return ms.ToArray();
		}

		/// <summary>Quoted-printable of text lines (CRLF kept as line breaks), lines of at most 76 characters.</summary>
		internal static byte[] EncodeQuotedPrintable(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			int lineLength = 0;
			for (int i = 0; i < data.Length; i++)
			{
				byte b = data[i];
				if (b == '\r' && i + 1 < data.Length && data[i + 1] == '\n')
				{
					sb.Append("\r\n");
					lineLength = 0;
					i++;
					continue;
				}
				bool atLineEnd = i + 1 == data.Length || data[i + 1] == '\r';
				string token = (b >= 33 && b <= 126 && b != '=') || ((b == ' ' || b == '\t') && !atLineEnd) ? ((char)b).ToString() : "=" + b.ToString("X2");
				if (lineLength + token.Length > 75)
				{
					sb.Append("=\r\n");
					lineLength = 0;
				}
				sb.Append(token);
				lineLength += token.Length;
			}
			return Latin1.GetBytes(sb.ToString());
		}

		internal static byte[] DecodeBase64(byte[] data)
		{
			StringBuilder sb = new StringBuilder(data.Length);
			foreach (byte b in data)
				if ((b >= 'A' && b <= 'Z') || (b >= 'a' && b <= 'z') || (b >= '0' && b <= '9') || b == '+' || b == '/')
					sb.Append((char)b);
			// padding is put back from the length, so a missing or broken tail still decodes
			int rest = sb.Length % 4;
			if (rest == 1)
				sb.Length--;
			else if (rest > 0)
				sb.Append('=', 4 - rest);
			return Convert.FromBase64String(sb.ToString());
		}

		internal static byte[] EncodeBase64(byte[] data)
		{
			string s = Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
			return Latin1.GetBytes(s.Length == 0 ? s : s + "\r\n");
		}

		/// <summary>Text with any line ends made CRLF.</summary>
		internal static string ToCrlf(string text)
		{
			return text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
		}
	}
}
