using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
	/// <summary>
	/// Provides a set of utility methods for FTP.
	/// </summary>
	static class FtpUtil
	{
		/// <summary>
		/// Carriage return.
		/// </summary>
		public const byte CR = (byte)'\r';

		/// <summary>
		/// Line feed.
		/// </summary>
		public const byte LF = (byte)'\n';

		/// <summary>
		/// Space.
		/// </summary>
		public const byte Space = (byte)' ';

		/// <summary>
		/// Dash.
		/// </summary>
		public const byte Dash = (byte)'-';

		/// <summary>
		/// Returns parameters included in the command.
		/// </summary>
		/// <param name="s">Server's configuration.</param>
		/// <param name="parameters">Input parameter.</param>
		/// <param name="supportsOpts">Value indicating whether the command supports option -a.</param>
		/// <param name="cleanParameter">Output parameter. Clean parameter (filtered).</param>
		/// <param name="filter">Output parameter. Output filter (globbing).</param>
		/// <param name="listType">Output parameter. Selected list type.</param>
		/// <returns>Success.</returns>
		public static bool ParseListParameters(rqhth s, string parameters, bool supportsOpts, out string cleanParameter, out Regex filter, out lddui listType)
		{
			// Both outputs are set first so every early return leaves them defined: no filter, and
			// the base list type.
			filter = null;
			listType = lddui.uwafn;

			// look for -a before actual parameters
			if (supportsOpts)
			{
				// Skips leading whitespace; the first non-space char decides whether an option
				// group such as "-a" or "-la" follows.
				for (int i = 0; i < parameters.Length; i++)
				{
					if (!char.IsWhiteSpace(parameters[i]))
					{
						// if it is not '-', then it must be [path]
						if (parameters[i] != '-')
							break;

						// check -a parameter
						bool endOfOptions = false;
						// Every 'a' in the group adds the all-items flag; other letters are
						// ignored until whitespace ends the group. The loop's i++ also steps past
						// that whitespace, so Substring(i) starts right after it.
						for (i = i + 1; i < parameters.Length && !endOfOptions; i++)
						{
							if (parameters[i] == 'a')
								listType |= lddui.xhscq;
							else
								endOfOptions = char.IsWhiteSpace(parameters[i]);
						}

						// update parameters
						parameters = parameters.Substring(i);
						// Only one option group is read; a second dash group is treated as part of
						// the path.
						break;
					}
				}
			}

			// parameters contain no wildcards, return
			if (parameters.IndexOfAny(WildcardChars) < 0)
			{
				// With no wildcard the whole argument is a plain path and no filter is built.
				cleanParameter = parameters;
				return true;
			}

			// separate path and filter
			string path, mask;
			SplitPathAndMask(s, parameters, out path, out mask);

			// cleanParameter
			cleanParameter = path;
			if (path.IndexOfAny(WildcardChars) >= 0)
				return false;

			// filter
			string masking = Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".");
			// The mask is anchored and case-insensitive: "*.TXT" becomes "^.*\.TXT$", which
			// matches "a.txt".
			filter = new Regex("^" + masking + "$", RegexOptions.IgnoreCase);
			return true;
		}

		/// <summary>
		/// Both the main and the alternate delimiter of the configuration count, and whichever
		/// appears last wins.
		/// </summary>
		private static void SplitPathAndMask(rqhth s, string parameters, out string path, out string mask)
		{
			// find last delimiter
			int lastDelimPos = parameters.LastIndexOf(s.xhkzn);
			if (s.xhkzn != s.ebjqn)
			{
				int alDelimPos = parameters.LastIndexOf(s.ebjqn);
				if (alDelimPos > lastDelimPos)
					lastDelimPos = alDelimPos;
			}

			// Position 0 means a single leading delimiter, so the path becomes the root.
			if (lastDelimPos <= 0)
			{
				// split on *?.txt or /*?.txt
				path = lastDelimPos == 0 ? parameters.Substring(0, 1) : string.Empty;
				mask = lastDelimPos == 0
					? parameters.Substring(1) // mask is /*?.txt or /dir/ => *?.txt or dir/
					: parameters; // mask is *?.txt => *?.txt
			}
			else
			{
				// split dir/*?.txt
				path = parameters.Substring(0, lastDelimPos);
				// A trailing delimiter gives an empty mask.
				mask = parameters.Substring(lastDelimPos + 1);
			}
		}

		/// <summary>
		/// Parses time stamp.
		/// </summary>
		/// <param name="s">Stamp to parse (yyyyMMddHHmmss[.sss...]).</param>
		/// <param name="timestamp">Output. Parsed time stamp.</param>
		/// <returns>Success.</returns>
		public static bool TryParseTimestamp(string s, out DateTime timestamp)
		{
			timestamp = DateTime.MinValue;

			// Needs at least 14 chars; anything after the seconds, such as fractions, is ignored.
			if (s == null || s.Length < 14)
				return false;

			// The first 14 chars are checked before int.Parse so parsing cannot fail on
			// non-digits.
			if (!qugru.gocdo(s, 0, 14))
				return false;

			// UTC time is supposed to be used
			try
			{
				timestamp = new DateTime(
					int.Parse(s.Substring(0, 4)), int.Parse(s.Substring(4, 2)), int.Parse(s.Substring(6, 2)),
					int.Parse(s.Substring(8, 2)), int.Parse(s.Substring(10, 2)), int.Parse(s.Substring(12, 2)), DateTimeKind.Utc
				);
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Parses EPRT command parameter. Format: |[1|2]|IP_ADDRESS|PORT|.
		/// </summary>
		/// <param name="param">Parameter.</param>
		/// <param name="ipAddress">Output. IP address.</param>
		/// <param name="port">Output. Port.</param>
		/// <returns>Success.</returns>
		public static bool TryParseEprt(string param, out IPAddress ipAddress, out int port)
		{
			ipAddress = IPAddress.Any;
			port = 0;

			string[] items = param.Split('|');
			// "|2|::1|21|" splits into five items, with empty first and last ones; items[1] is the
			// protocol number.
			if (items.Length != 5 || !qugru.kfhcq(items[1]))
				return false;

			if (!IPAddress.TryParse(items[2], out ipAddress))
				return false;

			// The protocol number must match the family: 1 for IPv4, 2 for IPv6. Any other address
			// family fails.
			switch (ipAddress.AddressFamily)
			{
				case AddressFamily.InterNetwork:
					if (items[1] != "1")
						return false;
					break;
				case AddressFamily.InterNetworkV6:
					if (items[1] != "2")
						return false;
					break;
				default:
					return false;
			}

			if (!int.TryParse(items[3], out port))
				return false;

			// Port 0 is rejected as well as values over 65535.
			if (port <= 0 || port > 65535)
				return false;

			return true;
		}

		/// <summary>
		/// Parses PORT command parameter. Format: IP-0,IP-1,IP-2,IP-3,PORT-0,PORT-1.
		/// </summary>
		/// <param name="param">Parameter.</param>
		/// <param name="ipAddress">Output. IP address.</param>
		/// <param name="port">Output. Port.</param>
		/// <returns>Success.</returns>
		public static bool TryParsePort(string param, out IPAddress ipAddress, out int port)
		{
			ipAddress = IPAddress.Any;
			port = 0;

			string[] items = param.Split(',');
			// Six numeric fields: four address octets, then the high and low port bytes.
			if (items.Length != 6 || items.Any(j => !qugru.kfhcq(j)))
				return false;

			// parse port
			for (int i = 4; i < 6; i++)
			{
				if (!qugru.uglxv(items[i], out int part) || (part > 255))
					return false;
				// High byte first, so "...,4,1" gives 4*256+1 = 1025.
				port <<= 8;
				port |= part;
			}

			// parse address
			long address = 0;
			// The octets are packed starting from the last one, so the first octet ends up in the
			// low byte of the long passed to IPAddress.
			for (int i = 3; i >= 0; i--)
			{
				if (!qugru.uglxv(items[i], out int part) || (part > 255))
					return false;
				address <<= 8;
				address |= part;
			}

			ipAddress = new IPAddress(address);

			return true;
		}


		/// <summary>
		/// Creates ASCII line.
		/// </summary>
		/// <param name="command">Command. Preceding reply code will be added automatically.</param>
		/// <param name="text">Text line.</param>
		/// <param name="encoding">Encoding to use.</param>
		/// <returns>Buffer.</returns>
		public static ArraySegment<byte> CreateLine(string command, string text, Encoding encoding)
		{
			// No reusable buffer, so a new array is always allocated.
			return CreateLine(command, text, encoding, FtpUtil.EmptyBuffer, false, out _);
		}

		/// <summary>
		/// Creates ASCII line.
		/// </summary>
		/// <param name="command">Command. Preceding reply code will be added automatically.</param>
		/// <param name="text">Text line.</param>
		/// <param name="encoding">Encoding to use.</param>
		/// <param name="buffer">Reusable buffer.</param>
		/// <param name="extractChunks">Separate buffer into individual text chunks.</param>
		/// <param name="chunks">Text chunks.</param>
		/// <returns>Buffer.</returns>
		[SuppressMessage("Style", "IDE0045:Convert to conditional expression", Justification = "Future")]
		public static ArraySegment<byte> CreateLine(string command, string text, Encoding encoding, ArraySegment<byte> buffer, bool extractChunks, out ArraySegment<byte>[] chunks)
		{
			chunks = null;

			// Text with LF becomes a multi-line reply "CODE-...", whose last line starts with
			// "CODE ".
			bool hasTextSingleLine = text.IndexOf('\n') < 0;
			if (hasTextSingleLine && buffer.Count > 0)
			{
				// Fast path: reuses the caller's buffer only when the worst-case encoded size plus
				// the space and CRLF fits.
				if (command.Length + encoding.GetMaxByteCount(text.Length) + 3 <= buffer.Count)
				{
					// reuse buffer
					byte[] bytes = buffer.Array;

					int offsetOriginal = buffer.Offset;
					int offset = offsetOriginal;

					// encode command
					offset += encoding.GetBytes(command, 0, command.Length, bytes, offset);

					// separator
					bytes[offset++] = (byte)' ';

					// encode text
					offset += encoding.GetBytes(text, 0, text.Length, bytes, offset);

					// chunks
					if (extractChunks)
					{
						chunks = new ArraySegment<byte>[1];
						// The chunk covers the code and text without the CRLF.
						chunks[0] = new ArraySegment<byte>(bytes, offsetOriginal, offset - offsetOriginal);
					}

					// commit
					bytes[offset++] = FtpUtil.CR;
					bytes[offset++] = FtpUtil.LF;

					return new ArraySegment<byte>(bytes, offsetOriginal, offset - offsetOriginal);
				}
			}

			byte[] commandB = encoding.GetBytes(command);
			byte[] textB = encoding.GetBytes(text);

			int lines = 1;
			// A worked size for "220" with text "a\nb" is 14 bytes: "220-a\r\n220 b\r\n".
			int len = commandB.Length + 1; // reply code + separator or dash (-,sp) or space
			if (hasTextSingleLine)
			{
				len += textB.Length + 2; // data with CRLF
			}
			else
			{
				for (int i = 0; i < textB.Length; i++)
				{
					if (textB[i] == FtpUtil.LF)
					{
						// if not preceded by CR, add 1 for CR
						if (i == 0 || textB[i-1] != FtpUtil.CR)
							len += 1;

						// space
						len += 1;

						// count lines
						lines++;
					}

					// count the byte itself
					len += 1;
				}

				// add command (number) and trailing CRLF: CMD-TEXT*CMD-TEXTCRLF
				len += commandB.Length;
				len += 2;
			}

			byte[] tmp;
			int off, pos;
			// Falls back to a fresh array when the given buffer is too small, so the result may
			// not lie in the caller's buffer.
			if (buffer.Count < len)
			{
				tmp = new byte[len];
				off = pos = 0;
			}
			else
			{
				tmp = buffer.Array;
				off = pos = buffer.Offset;
			}

			int i1 = 0; // block index
			int j0 = pos; // block start

			// chunks
			if (extractChunks)
			{
				chunks = new ArraySegment<byte>[lines];
			}

			commandB.CopyTo(tmp, pos);
			pos += commandB.Length;

			if (hasTextSingleLine)
			{
				tmp[pos++] = FtpUtil.Space;
				Array.Copy(textB, 0, tmp, pos, textB.Length);
				pos += textB.Length;
			}
			else
			{
				// The first line of a multi-line reply uses a dash after the code.
				tmp[pos++] = FtpUtil.Dash;

				for (int i0 = 0, j = 1; i0 < textB.Length; i0++)
				{
					if (textB[i0] == FtpUtil.LF)
					{
						// Avoids doubling a CR that the text already holds.
						if (tmp[pos-1] != FtpUtil.CR)
							tmp[pos++] = FtpUtil.CR;

						tmp[pos++] = FtpUtil.LF;

						// chunks
						if (extractChunks)
						{
							chunks[i1++] = new ArraySegment<byte>(tmp, j0, pos - j0 - 2); // -2 => CRLF
							j0 = pos;
						}

						// Only the last line repeats the reply code; middle lines start with a
						// single space.
						if (++j == lines)
						{
							commandB.CopyTo(tmp, pos);
							pos += commandB.Length;
						}

						tmp[pos++] = FtpUtil.Space;
					}
					else
					{
						tmp[pos++] = textB[i0];
					}
				}
			}

			// chunks
			if (extractChunks)
			{
				// The last chunk runs to the end of the text and excludes the final CRLF.
				chunks[i1++] = new ArraySegment<byte>(tmp, j0, pos - j0);
			}

			tmp[pos++] = FtpUtil.CR;
			tmp[pos++] = FtpUtil.LF;

			return new ArraySegment<byte>(tmp, off, pos - off);
		}

		/// <summary>
		/// Array is non-null zero-lengthed array.
		/// </summary>
		public static readonly ArraySegment<byte> EmptyBuffer = new ArraySegment<byte>(new byte[0]);

		private static readonly char[] WildcardChars = { '*', '?' };


	}
}
