namespace tvxml
{
	using System;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// FTP server helpers.
	/// </summary>
	internal static class FtpServerHelper
	{
		/// <summary>
		/// Carriage return.
		/// </summary>
		public const byte CR = 13;

		/// <summary>
		/// Line feed.
		/// </summary>
		public const byte LF = 10;

		/// <summary>
		/// Space character.
		/// </summary>
		public const byte SP = 32;

		/// <summary>
		/// Dash character.
		/// </summary>
		public const byte DSH = 45;

		private static readonly char[] WC = ['*', '?'];   // wild chars
		public static readonly ArraySegment<byte> EmptyBuffer = new([]);

		/// <summary>
		/// Converts a potential wildcard specifier to RegEx.
		/// </summary>
		/// <param name="context">Session context providing the directory separators.</param>
		/// <param name="fileSpec">File specifier potentially containing wildchars.</param>
		/// <param name="supportsSwitches">True, if the command accepts switches.</param>
		/// <param name="directoryPath">Location for the filename.</param>
		/// <param name="regEx">RegEx for the file name part, null if <paramref name="fileSpec"/> contains no wildchars.</param>
		/// <param name="switches">Switches found in <paramref name="fileSpec"/>.</param>
		/// <returns>False if the directory part contains wildchars.</returns>
		public static bool TryParseWildcards(FtpSessionContext context, string fileSpec, bool supportsSwitches,
			out string directoryPath, out Regex? regEx, out FileSearchOptions switches)
		{
			(regEx, switches) = (null, FileSearchOptions.None);

			// Parse switches.
			// Syntax: [-switches][<SP><pathname>]
			// SP    : 0x20 (space)
			if (supportsSwitches)
			{
				// Only the leading switch block is consumed; leading whitespace is skipped and the
				// first other character that is not '-' ends parsing with fileSpec unchanged.
				for (int i = 0; i < fileSpec.Length; i++)
				{
					char ch = fileSpec[i];
					if (!char.IsWhiteSpace(ch))
					{
						if (ch != '-')
							break;

						// Skip switches.
						bool done = false;
						// Unknown switch letters are ignored; the loop stops after the first
						// whitespace, so i then points just past it. For "-la *.txt", only 'a'
						// sets a flag and fileSpec becomes "*.txt".
						for (i++; i < fileSpec.Length && !done; i++)
						{
							ch = fileSpec[i];
							switch (ch)
							{
								case 'a':
									switches |= FileSearchOptions.IncludeHidden;
									break;
								default:
									done = char.IsWhiteSpace(ch);
									break;
							}
						}
						// When switches run to the end of the string, i equals the length and
						// fileSpec becomes empty.
						fileSpec = fileSpec[i..];
						break;
					}
				}
			}

			// Only '*' and '?' count as wildcards; any other pattern character is matched
			// literally because the name is escaped below.
			if (fileSpec.IndexOfAny(WC) >= 0)
			{
				// parse the file-name wildcards
				SplitName(context, fileSpec, out directoryPath, out string fileNameSpec);
				if (directoryPath.IndexOfAny(WC) >= 0)
				{
					return false;
				}

				// Escape the specified wildcards and look for matches in regEx object.
				string regExPattern = Regex.Escape(fileNameSpec).Replace("\\*", ".*").Replace("\\?", ".");
				// The anchors force a match on the whole name, and matching ignores case whatever
				// the file system does.
				regEx = new Regex($"^{regExPattern}$", RegexOptions.IgnoreCase);
				return true;
			}
			else
			{
				// Without wildcards the whole remaining spec is the path and regEx stays null.
				directoryPath = fileSpec;
			}
			return true;
		}

		/// <summary>
		/// Splits a path into the directory part and the name part at the last directory separator.
		/// </summary>
		/// <param name="context">Session context providing the directory separators.</param>
		/// <param name="path">Path to split.</param>
		/// <param name="directoryPath">Directory part (empty when there is none).</param>
		/// <param name="fileName">Name part.</param>
		private static void SplitName(FtpSessionContext context, string path, out string directoryPath, out string fileName)
		{
			int index = path.LastIndexOf(context.DirectorySeparatorChar);
			// The alternate separator is searched only when it differs, and whichever separator
			// occurs later wins.
			if (context.DirectorySeparatorChar != context.AltDirectorySeparatorChar)
			{
				int altIndex = path.LastIndexOf(context.AltDirectorySeparatorChar);
				if (altIndex > index)
				{
					index = altIndex;
				}
			}

			// A separator at index 0 yields the root as directory part, so "/x*" gives "/" and
			// "x*". With no separator the whole path is the name.
			if (index <= 0)
			{
				directoryPath = index == 0 ? path.Substring(0, 1) : string.Empty;
				fileName = index == 0 ? path.Substring(1) : path;
				return;
			}

			directoryPath = path.Substring(0, index);
			fileName = path.Substring(index + 1);
		}

		/// <summary>
		/// Converts time data in UTC (like: 20120517145947) to DateTime.
		/// </summary>
		/// <param name="timeData">UTC time in format yyyyMMddHHmmss.</param>
		/// <param name="time">Parsed time.</param>
		public static bool TryParseCompactUtcTime(string? timeData, out DateTime time)
		{
			time = DateTime.MinValue;
			// Only the first 14 characters are read; anything longer, such as fractional seconds,
			// is ignored.
			if (timeData == null || timeData.Length < 14)
				return false;

			if (!StringService.IsDigit(timeData, 0, 14))
				return false;

			// The digit check does not check ranges, so a month of 13 makes the DateTime
			// constructor throw instead of returning false.
			time = new DateTime(
				int.Parse(timeData[0..4]), int.Parse(timeData[4..6]), int.Parse(timeData[6..8]),
				int.Parse(timeData[8..10]), int.Parse(timeData[10..12]), int.Parse(timeData[12..14]),
				DateTimeKind.Utc);
			return true;
		}

		#region EPSV/EPRT

		/// <summary>
		/// Converts a parameter string for the EPRT command into an <see cref="IPAddress"/> object and port number.
		/// </summary>
		/// <param name="epsvParameter">Parameter string in format '|protocol|ip|port|' (where protocol=1|2 for IPv4|IPv6).</param>
		/// <param name="ipAddress">Parsed IP address.</param>
		/// <param name="port">Parsed port.</param>
		/// <returns>True for a valid string; false if format is invalid.</returns>
		public static bool TryParseEprt(string? epsvParameter, out IPAddress? ipAddress, out int port)
		{
			ipAddress = IPAddress.Any;
			port = 0;

			string[] args = epsvParameter!.Split('|');
			// Expected format: |family|address|port|
			if (args.Length != 5 || !StringService.IsDigit(args[1]))
				return false;

			if (!IPAddress.TryParse(args[2], out ipAddress))
				return false;

			// family selector must be 1 (IPv4) and 2 (IPv6)
			var family = ipAddress.AddressFamily;
			// The family digit must agree with the parsed address, so an IPv4 address under family
			// "2" is rejected.
			switch (family)
			{
				case AddressFamily.InterNetwork:
					if (args[1] != "1")
						return false;
					break;
				case AddressFamily.InterNetworkV6:
					if (args[1] != "2")
						return false;
					break;
				default:
					return false; // unknown address family
			}

			if (!int.TryParse(args[3], out port))
				return false;

			// Port 0 is rejected along with values above 65535.
			if (port is <= 0 or > 65535) // valid IP port range
				return false;

			return true;
		}

		#endregion EPSV/EPRT

		#region PASV/PORT

		/// <summary>
		/// Converts a parameter string for the PORT command into an <see cref="IPAddress"/> object and port number.
		/// </summary>
		/// <param name="portParameter">Parameter string in form 'h1,h2,h3,h4,p1,p2' where h1..h4 is IP address and p1..p2 is port number to connect</param>
		/// <param name="ipAddress">Parsed IP address.</param>
		/// <param name="port">Parsed port.</param>
		/// <returns>True for a valid string; false if format is invalid.</returns>
		public static bool TryParsePort(string? portParameter, out IPAddress? ipAddress, out int port)
		{
			ipAddress = IPAddress.Any;
			port = 0;

			// A null argument throws here despite the nullable parameter.
			string[] args = portParameter!.Split(',');
			// The digit check on every part also excludes signs and blanks, so a part can only
			// exceed the allowed range by being greater than 255.
			if (args.Length != 6 || args.Any(s => !StringService.IsDigit(s)))
				return false;

			const int IpPartCount = 4;
			int count;

			// The last two parts form the port, high byte first: "…,4,1" gives 4*256+1 = 1025.
			for (count = IpPartCount; count < args.Length; count++)
			{
				if (!int.TryParse(args[count], out int part) || part > 255)
					return false;

				port <<= 8;
				port |= part;
			}

			long value = 0;
			// The address parts are walked backwards, so h4 ends up in the highest byte.
			// IPAddress(long) reads the value with h1 in the lowest byte, so the address reads
			// h1.h2.h3.h4 in network order.
			for (count = IpPartCount; --count >= 0;)
			{
				if (!int.TryParse(args[count], out int part) || part > 255)
					return false;

				value <<= 8;
				value |= part;
			}
			ipAddress = new IPAddress(value);

			return true;
		}

		#endregion PASV/PORT

		#region Responses

		/// <summary>
		/// Builds a response with the given code and text.
		/// </summary>
		/// <param name="code">Response code.</param>
		/// <param name="textData">Response text; each line feed starts a new line of the response.</param>
		/// <param name="encoding">Response encoding.</param>
		/// <returns>The whole response including the final line terminator.</returns>
		public static ArraySegment<byte> BuildResponse(string code, string textData, Encoding encoding)
		{
			return BuildResponse(code, textData, encoding, EmptyBuffer, false, out _);
		}

		/// <summary>
		/// Builds a (possibly multi-line) response with the given code and text.
		/// </summary>
		/// <param name="code">Response code.</param>
		/// <param name="textData">Response text; each line feed starts a new line of the response.</param>
		/// <param name="encoding">Response encoding.</param>
		/// <param name="preallocatedBuffer">Buffer to write the response into when it is large enough.</param>
		/// <param name="storeFirstResponseSegment">True to return the lines of the response (without the final line terminator) in <paramref name="outputSegments"/>.</param>
		/// <param name="outputSegments">Lines of the response, or null.</param>
		/// <returns>The whole response including the final line terminator.</returns>
		public static ArraySegment<byte> BuildResponse(string code, string textData, Encoding encoding, ArraySegment<byte> preallocatedBuffer, bool storeFirstResponseSegment, out ArraySegment<byte>[] outputSegments)
		{
			outputSegments = default!;

			bool singleLine = textData!.IndexOf('\n') < 0;

			// A single-line response that surely fits into the preallocated buffer is written into it directly.
			if (singleLine && preallocatedBuffer.Count > 0 && code.Length + encoding!.GetMaxByteCount(textData!.Length) + 3 <= preallocatedBuffer.Count)
			{
				byte[] buffer = preallocatedBuffer.Array;
				int start, index = start = preallocatedBuffer.Offset;

				// message code
				int c = encoding.GetBytes(code, 0, code.Length, buffer, index);
				index += c;

				buffer[index++] = SP;

				// build message
				c = encoding.GetBytes(textData, 0, textData.Length, buffer, index);
				index += c;

				if (storeFirstResponseSegment)
				{
					outputSegments = new ArraySegment<byte>[1];
					// The stored segment excludes the CRLF terminator that follows.
					outputSegments[0] = new(buffer, start, index - start);
				}

				// line terminator
				buffer[index++] = CR;
				buffer[index++] = LF;

				return new(buffer, start, index - start);
			}

			// Otherwise the exact response length is computed first.

			// message code
			var messageCode = encoding.GetBytes(code);

			// build message
			byte[]? messageContent = encoding.GetBytes(textData);

			int neededSegments = 1;
			int totalByteLength = messageCode.Length + 1;

			if (singleLine)
			{
				totalByteLength += messageContent.Length + 2;
			}
			else
			{
				// count the lines and the bytes added by the line breaks
				for (int i = 0; i < messageContent.Length; i++)
				{
					byte ch = messageContent[i];
					if (ch == LF)
					{
						// A bare LF gains a CR, and every LF gains the space that follows it. The
						// code is added once more, before the last line.
						if (i == 0 || messageContent[i - 1] != CR)
							totalByteLength++;
						totalByteLength++;
						neededSegments++;
					}
					totalByteLength++;
				}
				totalByteLength += messageCode.Length;
				totalByteLength += 2;
			}

			// reuse the preallocated buffer if the whole response fits into it

			byte[] storageBuffer;
			int start2;
			int currentIndex;

			// When the exact size fits, the caller's buffer is reused. Otherwise a new array is
			// used, so the returned segment may not point into preallocatedBuffer.
			if (preallocatedBuffer.Count >= totalByteLength)
			{
				storageBuffer = preallocatedBuffer.Array;
				start2 = currentIndex = preallocatedBuffer.Offset;
			}
			else
			{
				storageBuffer = new byte[totalByteLength];
				start2 = currentIndex = 0;
			}
			int segmentsCount = 0;
			int lastPosition = currentIndex;

			if (storeFirstResponseSegment)
			{
				outputSegments = new ArraySegment<byte>[neededSegments];
			}

			messageCode.CopyTo(storageBuffer, currentIndex);
			currentIndex += messageCode.Length;

			if (singleLine)
			{
				storageBuffer[currentIndex++] = SP;
				Array.Copy(messageContent, 0, storageBuffer, currentIndex, messageContent.Length);
				currentIndex += messageContent.Length;
			}
			else
			{
				// A dash after the code marks a multi-line response, for example "211-first\r\n
				// second\r\n211 last\r\n".
				storageBuffer[currentIndex++] = DSH;

				// replace each LF with CRLF followed by a space (and by the code before the last line)
				int newByteCount = 1;
				for (int i = 0; i < messageContent.Length; i++)
				{
					byte b = messageContent[i];
					if (b == LF) // on LF
					{
						// add the line break
						if (storageBuffer[currentIndex - 1] != CR)
							storageBuffer[currentIndex++] = CR;
						storageBuffer[currentIndex++] = LF;

						if (storeFirstResponseSegment)
						{
							// Each stored line excludes its two-byte CRLF.
							outputSegments[segmentsCount++] = new ArraySegment<byte>(storageBuffer, lastPosition, currentIndex - lastPosition - 2);
							lastPosition = currentIndex;
						}

						newByteCount++;

						// draw the message code before the last continuation row
						if (newByteCount == neededSegments)
						{
							// code
							messageCode.CopyTo(storageBuffer, currentIndex);
							currentIndex += messageCode.Length;
						}

						// message content start with space
						storageBuffer[currentIndex++] = SP;
					}
					else
					{
						storageBuffer[currentIndex++] = b;
					}
				}
			}

			// Add the last segment.
			if (storeFirstResponseSegment)
			{
				outputSegments[segmentsCount++] = new ArraySegment<byte>(storageBuffer, lastPosition, currentIndex - lastPosition);
			}

			// line terminator
			storageBuffer[currentIndex++] = CR;
			storageBuffer[currentIndex++] = LF;

			return new(storageBuffer, start2, currentIndex - start2);
		}

		#endregion Responses
	}
}
