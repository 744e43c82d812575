/*
 * Parses FTP command arguments and builds FTP reply bytes. A listing argument may first lose a
 * leading "-" flag run. If it holds * or ?, it is split into a directory and a mask, and the mask
 * becomes an anchored, case-insensitive regex. Comma and pipe address strings become an IPAddress
 * and port, and 14-digit timestamps become UTC values; each parser reports bad input by returning
 * false. FormatResponse writes a numbered reply with CRLF endings into the caller's buffer when it
 * fits, or otherwise into a new array, and can report each line's span.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace swhhl
{
	internal static class FtpProtocolHelper
	{
		public const byte CarriageReturn = 13;
		public const byte LineFeed = 10;
		public const byte Space = 32;
		public const byte Hyphen = 45;

		/// <summary>
		/// Flags are read only when allowOptions is set. After leading whitespace, a '-' starts a
		/// run in which 'a' sets yepyx.jozze, any other non-space character is skipped, and the
		/// first whitespace ends the run. The argument then becomes whatever follows, so "-la
		/// *.txt" sets jozze and leaves "*.txt". Without wildcards the argument is the directory
		/// and pattern stays null.
		/// </summary>
		public static bool TryParseListArgument(xldal pathInfo, string argument, bool allowOptions, out string directory, out Regex pattern, out yepyx options)
		{
			pattern = null;
			options = yepyx.otnwt;
			if (allowOptions)
			{
				for (int index = 0; index < argument.Length; index++)
				{
					if (!char.IsWhiteSpace(argument[index]))
					{
						if (argument[index] != '-')
						{
							break;
						}
						bool endOfOptions = false;
						index++;
						while (index < argument.Length && !endOfOptions)
						{
							if (argument[index] == 'a')
							{
								options = options | yepyx.jozze;
							}
							else
							{
								endOfOptions = char.IsWhiteSpace(argument[index]);
							}
							index++;
						}
						// index now sits just past the ending whitespace, or at the end of the
						// string, so "-a" alone leaves an empty argument.
						argument = argument.Substring(index);
						break;
					}
				}
			}
			if (argument.IndexOfAny(WildcardChars) >= 0)
			{
				string fileMask;
				SplitPath(pathInfo, argument, out directory, out fileMask);
				if (directory.IndexOfAny(WildcardChars) >= 0)
				{
					return false;
				}
				string regexText = Regex.Escape(fileMask).Replace("\\*", ".*").Replace("\\?", ".");
				pattern = new Regex("^" + regexText + "$", RegexOptions.IgnoreCase);
				return true;
			}
			directory = argument;
			return true;
		}

		/// <summary>
		/// Cuts at the rightmost occurrence of either pathInfo.ftbeu or pathInfo.vofxm; the second
		/// is searched only when the two differ.
		/// </summary>
		private static void SplitPath(xldal pathInfo, string path, out string directory, out string fileName)
		{
			int separatorIndex = path.LastIndexOf(pathInfo.ftbeu);
			if (pathInfo.ftbeu != pathInfo.vofxm)
			{
				int alternateIndex = path.LastIndexOf(pathInfo.vofxm);
				if (alternateIndex > separatorIndex)
				{
					separatorIndex = alternateIndex;
				}
			}
			// A separator at index 0 yields the root directory and drops the leading separator
			// from the name; no separator at all yields an empty directory. "/x" and "x" both give "x".
			if (separatorIndex <= 0)
			{
				directory = (separatorIndex == 0) ? path.Substring(0, 1) : string.Empty;
				fileName = ((separatorIndex == 0) ? path.Substring(1) : path);
				return;
			}
			directory = path.Substring(0, separatorIndex);
			fileName = path.Substring(separatorIndex + 1);
		}

		/// <summary>
		/// Expects at least 14 leading digits in the form yyyyMMddHHmmss, read as UTC; any
		/// characters after them are ignored. Out-of-range fields such as month 13 return false.
		/// </summary>
		public static bool TryParseTimestamp(string value, out DateTime time)
		{
			time = DateTime.MinValue;
			if (value == null || value.Length < 14)
			{
				return false;
			}
			// The first 14 characters must pass uaoox.tpbpc before they are sliced 4+2+2+2+2+2
			// into year, month, day, hour, minute and second.
			if (!uaoox.tpbpc(value, 0, 14))
			{
				return false;
			}
			try
			{
				time = new DateTime(int.Parse(value.Substring(0, 4)), int.Parse(value.Substring(4, 2)), int.Parse(value.Substring(6, 2)), int.Parse(value.Substring(8, 2)), int.Parse(value.Substring(10, 2)), int.Parse(value.Substring(12, 2)), DateTimeKind.Utc);
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Needs exactly five '|' fields, so "|2|&lt;address&gt;|21|" splits into an empty field,
		/// the family, the address, the port and an empty field. Family "1" must pair with IPv4 and
		/// "2" with IPv6. On false, address or port may already hold parsed values.
		/// </summary>
		public static bool TryParseExtendedAddress(string value, out IPAddress address, out int port)
		{
			address = IPAddress.Any;
			port = 0;
			string[] parts = value.Split(new char[]
			{
				'|',
			});
			if (parts.Length != 5 || !uaoox.esgws(parts[1]))
			{
				return false;
			}
			if (!IPAddress.TryParse(parts[2], out address))
			{
				return false;
			}
			switch (address.AddressFamily)
			{
			case global::System.Net.Sockets.AddressFamily.InterNetwork:
				if (parts[1] != "1")
				{
					return false;
				}
				break;
			case global::System.Net.Sockets.AddressFamily.InterNetworkV6:
				if (parts[1] != "2")
				{
					return false;
				}
				break;
			default:
				return false;
			}
			if (!int.TryParse(parts[3], out port))
			{
				return false;
			}
			if (port <= 0 || port > 65535)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Expects four address octets, then the port's high and low bytes, each at most 255;
		/// "...,4,1" gives port 4*256+1 = 1025.
		/// </summary>
		public static bool TryParsePortAddress(string value, out IPAddress address, out int port)
		{
			address = IPAddress.Any;
			port = 0;
			string[] parts = value.Split(new char[]
			{
				',',
			});
			// Rejected when the split does not give six fields or when yzjwh.jaouf returns true
			// for the uaoox.esgws-based predicate.
			if (parts.Length != 6 || yzjwh.jaouf<string>(parts, (string part) => !uaoox.esgws(part)))
			{
				return false;
			}
			int portByte = 0;
			for (int i = 4; i < 6; i++)
			{
				if (!uaoox.spyqj(parts[i], ref portByte) || portByte > 255)
				{
					return false;
				}
				port <<= 8;
				port |= portByte;
			}
			long addressValue = 0L;
			int addressByte = 0;
			// Octets are read from the fourth down to the first, so the first lands in the lowest
			// byte, which IPAddress(long) takes as the first octet; "10,20,30,40" builds
			// 0x281E140A.
			for (int j = 3; j >= 0; j--)
			{
				if (!uaoox.spyqj(parts[j], ref addressByte) || addressByte > 255)
				{
					return false;
				}
				addressValue <<= 8;
				addressValue |= (long)((ulong)((uint)addressByte));
			}
			address = new IPAddress(addressValue);
			return true;
		}

		/// <summary>
		/// EmptySegment has Count zero, so this overload always allocates, and it drops the line
		/// spans.
		/// </summary>
		public static ArraySegment<byte> FormatResponse(string code, string text, Encoding encoding)
		{
			ArraySegment<byte>[] lines;
			return FtpProtocolHelper.FormatResponse(code, text, encoding, FtpProtocolHelper.EmptySegment, false, out lines);
		}

		/// <summary>
		/// The in-place path needs single-line text, a non-empty target and room for the code, a
		/// space, the worst-case encoded text and CRLF, hence the +3. Otherwise exact sizes are
		/// counted first. The target is reused only if it holds the whole reply. Spans in lines
		/// never include the CRLF.
		/// </summary>
		public static ArraySegment<byte> FormatResponse(string code, string text, Encoding encoding, ArraySegment<byte> target, bool collectLines, out ArraySegment<byte>[] lines)
		{
			lines = null;
			bool singleLine = text.IndexOf('\n') < 0;
			if (singleLine && target.Count > 0 && code.Length + encoding.GetMaxByteCount(text.Length) + 3 <= target.Count)
			{
				byte[] buffer = target.Array;
				int bufferStart = target.Offset;
				int position = bufferStart;
				int written = encoding.GetBytes(code, 0, code.Length, buffer, position);
				position += written;
				buffer[position++] = 32;
				written = encoding.GetBytes(text, 0, text.Length, buffer, position);
				position += written;
				if (collectLines)
				{
					lines = new ArraySegment<byte>[1];
					lines[0] = new ArraySegment<byte>(buffer, bufferStart, position - bufferStart);
				}
				buffer[position++] = 13;
				buffer[position++] = 10;
				return new ArraySegment<byte>(buffer, bufferStart, position - bufferStart);
			}
			byte[] codeBytes = encoding.GetBytes(code);
			byte[] textBytes = encoding.GetBytes(text);
			// Each LF adds a line, a CR when none precedes it, and the space written after the
			// break; the repeated code and the final CRLF come after the loop. Code "211" with
			// text "a\nb\nc" sizes to 4+5+4+3+2 = 18 bytes.
			int lineCount = 1;
			int totalLength = codeBytes.Length + 1;
			if (singleLine)
			{
				totalLength += textBytes.Length + 2;
			}
			else
			{
				for (int i = 0; i < textBytes.Length; i++)
				{
					if (textBytes[i] == 10)
					{
						if (i == 0 || textBytes[i - 1] != 13)
						{
							totalLength++;
						}
						totalLength++;
						lineCount++;
					}
					totalLength++;
				}
				totalLength += codeBytes.Length;
				totalLength += 2;
			}
			byte[] output;
			int outputStart;
			int outputPosition;
			if (target.Count < totalLength)
			{
				output = new byte[totalLength];
				outputStart = (outputPosition = 0);
			}
			else
			{
				output = target.Array;
				outputStart = (outputPosition = target.Offset);
			}
			int segmentIndex = 0;
			int segmentStart = outputPosition;
			if (collectLines)
			{
				lines = new ArraySegment<byte>[lineCount];
			}
			Array.Copy(codeBytes, 0, output, outputPosition, codeBytes.Length);
			outputPosition += codeBytes.Length;
			if (singleLine)
			{
				output[outputPosition++] = 32;
				Array.Copy(textBytes, 0, output, outputPosition, textBytes.Length);
				outputPosition += textBytes.Length;
			}
			else
			{
				// The first line follows "code-", middle lines start with a space and the last
				// with the code and a space: "211-a\r\n b\r\n211 c\r\n". A trailing '\n' gives an
				// empty last line: "211-a\r\n211 \r\n".
				output[outputPosition++] = 45;
				int j = 0;
				int lineNumber = 1;
				while (j < textBytes.Length)
				{
					if (textBytes[j] == 10)
					{
						// Looks at the output so a CR copied from a CRLF pair is not doubled,
						// matching the sizing count.
						if (output[outputPosition - 1] != 13)
						{
							output[outputPosition++] = 13;
						}
						output[outputPosition++] = 10;
						if (collectLines)
						{
							lines[segmentIndex++] = new ArraySegment<byte>(output, segmentStart, outputPosition - segmentStart - 2);
							segmentStart = outputPosition;
						}
						if (++lineNumber == lineCount)
						{
							Array.Copy(codeBytes, 0, output, outputPosition, codeBytes.Length);
							outputPosition += codeBytes.Length;
						}
						output[outputPosition++] = 32;
					}
					else
					{
						output[outputPosition++] = textBytes[j];
					}
					j++;
				}
			}
			if (collectLines)
			{
				lines[segmentIndex++] = new ArraySegment<byte>(output, segmentStart, outputPosition - segmentStart);
			}
			output[outputPosition++] = 13;
			output[outputPosition++] = 10;
			return new ArraySegment<byte>(output, outputStart, outputPosition - outputStart);
		}

		public static readonly ArraySegment<byte> EmptySegment = new ArraySegment<byte>(new byte[0]);

		private static readonly char[] WildcardChars = new char[]
		{
			'*',
			'?',
		};
	}
}
