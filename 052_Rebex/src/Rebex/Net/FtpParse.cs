namespace Rebex.Net
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using System.Net;
	using System.Net.Sockets;
	using System.Security.Cryptography;

	/// <summary>
	/// FTP response parser.
	/// </summary>
	internal sealed class FtpParse
	{
		/// <summary>
		/// Prevents instantiation of this class.
		/// </summary>
		private FtpParse()
		{
		}

		/// <summary>
		/// Parses the name of a file created on the server using STOU command.
		/// </summary>
		/// <param name="description">Description of the FTP response.</param>
		/// <exception cref="FtpException">Unable to parse server response.</exception>
		/// <returns>The name of the stored file.</returns>
		public static string ParseStoreUniqueFile(string description)
		{
			// 125 FILE: pub/SCHEME/NEW.FILE
			if (description.StartsWith("FILE:"))
				return description.Substring(5).Trim();

			// ProFTPD: 250 Transfer complete, unique file name is S_4291.1-gsl-c-050204.log
			// PublicFile: 125 data connection already open; Transfer starting for FTP_7.pdf.
			// ServeU: 150 Opening DATA mode connection for VPNServeU_9.tmp

			int i = description.LastIndexOf(" for ");
			if (i > 0)
			{
				i += 5;
			}
			else
			{
				// If there is no " for ", the last word of the description is used. If there is no
				// space at all, or the only space is at index 0, the reply is rejected.
				i = description.LastIndexOf(" ");
				if (i > 0)
					i++;
			}

			if (i > 0)
			{
				string fileName = description.Substring(i);
				// Trailing periods and spaces are trimmed so that "FTP_7.pdf." yields "FTP_7.pdf".
				return fileName.Trim(new char[] { '.', ' ' });
			}
			else
			// unable to parse
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "STOU"), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Parses MKD/CWD/CDUP/PWD response.
		/// </summary>
		/// <param name="description">Description of the FTP response.</param>
		/// <returns>Parsed directory. Null if the parameter is invalid.</returns>
		public static string ParseReplyDirectory(string description)
		{
			description = ParseDescription(description);
			if (description.Length < 2)
				return null;

			int i = description.IndexOf('"');
			int j = description.LastIndexOf('"');
			// This also covers the cases of zero quotes or a single quote, where i and j are
			// equal.
			if (j <= i)
				return null;

			// The text between the first and last double quote is taken, and a doubled quote
			// inside it stands for one quote. For example, 257 "/a""b" gives /a"b.
			string ret = description.Substring(i + 1, j - i - 1);
			ret = ret.Replace("\"\"", "\"");

			return ret;
		}

		/// <summary>
		/// Parses FTP response description.
		/// </summary>
		/// <param name="text">Server response.</param>
		/// <returns>Description text.</returns>
		public static string ParseDescription(string text)
		{
			int crlf = text.IndexOfAny(new [] { '\n', '\r' });
			if (crlf < 0)
				throw new FtpException(String.Format("Invalid FTP response ({0}).", "C"), FtpExceptionStatus.ServerProtocolViolation);
			// Assumes a three-digit reply code plus one separator before the text, so the
			// description starts at index 4 and ends at the first CR or LF. For "213 1024\r\n"
			// this gives "1024". A reply with no line break is rejected.
			return text.Substring(4, crlf - 4).Trim();
		}

		/// <summary>
		/// Parses the response to the SIZE command.
		/// </summary>
		/// <param name="text">Server response.</param>
		/// <returns>File length.</returns>
		/// <exception cref="FtpException">Unable to parse server response.</exception>
		public static long ParseFileLength(string text)
		{
			try
			{
				return Int64.Parse(ParseDescription(text));
			}
			catch
			{
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "SIZE"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Parses the response to the MDTM command.
		/// </summary>
		/// <param name="res">Server response.</param>
		/// <returns>File date and time (local time).</returns>
		/// <exception cref="FtpException">The server response is not valid.</exception>
		public static DateTime ParseMdtm(string res)
		{
			string time = ParseDescription(res);
			if (time.Length < 14)
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			if (time.Length > 18)
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			// A length of 15 is rejected outright. Those 15 characters can be read either as a
			// 14-digit date plus one stray character, or as a date with fraction digits but no
			// dot.
			if (time.Length == 15)
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation); // cannot be parsed, ambiguous length, first 14 digits could be the whole date or milliseconds are part of seconds

			// A 14-character stamp gets a ".0" fraction so that the fixed offsets used below still
			// apply.
			if (time.Length == 14)
				time += ".0"; // desperate action but sometimes Gene6 precesses milliseconds as a part of a date but doesn't tell us...

			// After the length checks the string is 14, 16, 17 or 18 characters long, with any
			// fraction after a dot at index 14. Padding to 18 gives exactly three fraction digits.
			// For example, "20240105123000.5" becomes "20240105123000.500", which yields 500 ms.
			time = time.PadRight(18, '0');
			try
			{
				return new DateTime(
							Int32.Parse(time.Substring( 0,  4)), // year
							Int32.Parse(time.Substring( 4,  2)), // month
							Int32.Parse(time.Substring( 6,  2)), // day
							Int32.Parse(time.Substring( 8,  2)), // hour
							Int32.Parse(time.Substring(10,  2)), // minute
							Int32.Parse(time.Substring(12,  2)), // second
							Int32.Parse(time.Substring(15,  3)) // millisecond
					);
			}
			catch
			{
				throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Parses the description of the MLST response.
		/// </summary>
		/// <param name="res">Raw response to the MLST command.</param>
		/// <returns>Response description.</returns>
		public static string ParseMlst(string res)
		{
			// Lowercasing makes the comparison with "250" and "type=" case-insensitive. The
			// returned fact line is lowercased as well.
			res = res.Replace("\r", "").TrimEnd().ToLower();

			string[] lines = res.Split('\n');
			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n].Trim();
				if (line.Length == 0)
					throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MLST"), FtpExceptionStatus.ServerProtocolViolation);
				// The first line that does not start with "250" is returned as the fact line. An
				// empty line anywhere before it causes a protocol error.
				if (!line.StartsWith("250"))
					return line;
			}

			// This is reached only if every line starts with "250". A three-line reply is then
			// accepted only when its middle line is a "250-" line that holds a type fact.
			if (lines.Length == 3)
			{
				string response = lines[1].Trim();
				if (response.StartsWith("250-") && response.IndexOf("type=", StringComparison.Ordinal) >= 0)
					return response.Substring(4);
			}

			// return empty result
			return "";
		}

		/// <summary>
		/// Formats endpoint as PORT|EPRT-types-of-strings.
		/// </summary>
		/// <param name="ep">Endpoint.</param>
		/// <returns>Endpoint as a string</returns>
		/// <exception cref="FtpException">Invalid parameter.</exception>
		public static string EndPointToString(EndPoint ep)
		{
			IPEndPoint ipep = (ep as IPEndPoint);
			if (ipep == null)
				throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);

			int port = ipep.Port;

			// there's a problem with IPV4MAPPEDIPV6 style address (even if Address.AddressFamily is InterNetwork and ScopeId is 0)
			//  - cannot convert IPv6 to IPv4 compatible string (PORT [a1,a2,a3,a4,p1,p2] style)
			byte[] addr = ProxySocket.GetAddressBytes(ipep.Address);
			if (addr.Length != 4)
			{
				if (ipep.AddressFamily == AddressFamily.InterNetworkV6)
				{
					string addrStr = ipep.Address.ToString();
					// Any scope suffix after '%' is removed so the EPRT argument contains only the
					// address.
					int i = addrStr.IndexOf('%');
					if (i >= 0)
						addrStr = addrStr.Substring(0, i);

					return String.Format("EPRT |2|{0}|{1}|", addrStr.ToUpper(CultureInfo.InvariantCulture), port);
				}
				else
				{
					// A non-IPv6 address whose length is not 4 bytes is sent as 0,0,0,0.
					addr = new byte[4];
				}
			}
			// The port is sent as high byte, then low byte. For example, 1025 becomes "4,1".
			return String.Format("PORT {0},{1},{2},{3},{4},{5}", addr[0], addr[1], addr[2], addr[3], (port >> 8) & 0xff, (port) & 0xff);
		}

		/// <summary>
		/// Parses the response to the PASV/SPSV/EPSV commands.
		/// </summary>
		/// <param name="ep">The local endpoint to which the *PSV was issued.</param>
		/// <param name="command">The command to which this is a response.</param>
		/// <param name="text">Server response.</param>
		/// <returns>An endpoint, parsed from the server response.</returns>
		/// <exception cref="FtpException">Unable to parse server response.</exception>
		public static IPEndPoint ParseResponseEndPoint(EndPoint ep, string command, string text)
		{
			string pasv = ParseDescription(text);
			if (command == "PASV")
			{
				// remove useless info and all non-numeric data (". , digit")
				string pasv2 = "";
				for (int i = 0; i < pasv.Length; i++)
				{
					char c = pasv[i];
					// Leading spaces and runs of spaces are dropped so that the Split(' ') below
					// yields one token per group of digits.
					if (c == ' ' && (pasv2.Length == 0 || pasv2[pasv2.Length - 1] == ' ')) continue;
					// Commas and dots both become dots. This lets "h1,h2,h3,h4,p1,p2" and
					// "h1.h2.h3.h4,p1,p2" be split the same way.
					if (c >= '0' && c <= '9') pasv2 += c;
					else if (c == '.' || c == ',') pasv2 += '.';
					else if (c == ' ') pasv2 += ' ';
				}
				pasv = pasv2.Trim('.', ' ');

				// now extract IP and port
				// should have format like this: " . . . , d1 , d2 , d3 , d4 . . . p1 , p2 . . "
				// so, some garbage has to be removed.
				foreach (string tmp in pasv.Split(' '))
				{
					pasv = tmp.Trim('.', ' ');
					// The shortest candidate, "0.0.0.0.0.0", is 11 characters, and six three-digit
					// parts with dots are 23. Anything outside that range cannot be an address and
					// port.
					if (pasv.Length < 11 || pasv.Length > 23) continue;

					string[] tokens = pasv.Split('.');
					// tokens should contain 6 digits
					if (tokens.Length != 6) continue;
					try
					{
						uint ip = ((uint)Byte.Parse(tokens[0])) + (((uint)Byte.Parse(tokens[1]) << 8)) + (((uint)Byte.Parse(tokens[2]) << 16)) + (((uint)Byte.Parse(tokens[3]) << 24));
						// The port is p1*256+p2. For example, "4,1" gives 1025. Byte.Parse rejects
						// any part above 255, and the catch then moves on to the next candidate.
						int port = (Byte.Parse(tokens[4]) << 8) + Byte.Parse(tokens[5]);
						return new IPEndPoint(ip, port);
					}
					catch
					{
						continue;
					}
				}
			}
			else // SPSV, EPSV
			{
				int n = pasv.LastIndexOf("|)");
				if (n >= 0)
				{
					// The port is taken from between the last "||" and the final "|)". For
					// example, "(|||6446|)" gives 6446. UInt16.Parse restricts it to 0–65535.
					int m = pasv.LastIndexOf("||", n);
					if (m >= 0)
					{
						int l = n - m - 2;
						if (l > 0)
						{
							string strport = pasv.Substring(m+2, l);
							try
							{
								int port = UInt16.Parse(strport);

								// The host the server uses is the same from which control connection has been established.
								IPEndPoint ipep = ep as IPEndPoint;
								if (ipep == null)
									throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);

								// Only the port comes from the reply. The address is always that
								// of the given endpoint.
								return new IPEndPoint(ipep.Address, port);
							}
							catch
							{
							}
						}
					}
				}
			}
			// throw on unknown format...
			throw new FtpException(string.Format("Unable to parse server response to {0} command.", command), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Parses the response to the XCRC command.
		/// </summary>
		/// <param name="text">Server response.</param>
		/// <returns>CRC32 checksum of the file.</returns>
		public static long ParseCrc32(string text)
		{
			try
			{
				// The whole text is parsed as hexadecimal. For example, "1A2B" gives 6699. Values
				// above FFFFFFFF make ToUInt32 throw, and that is reported as a protocol error.
				return Convert.ToUInt32(text, 16);
			}
			catch
			{
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "XCRC"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Parses the response to the USER command requesting the OTP.
		/// </summary>
		/// <param name="response">Server response.</param>
		/// <param name="alg">The hash algorithm to use.</param>
		/// <param name="runs">Number of runs of algorithm the server expects.</param>
		/// <returns>The initial OTP input string.</returns>
		/// <remarks>This feature is not supported on WinCE, Mac OS X and iPhone.</remarks>
		public static string ParseOneTimePassword(FtpResponse response, out HashAlgorithm alg, out int runs)
		{
			alg = null;
			runs = 0;

			// OTP is not supported by .NET CF, Mac OS X and iPhone
			if (((int)Environment.OSVersion.Platform) > 3)
				return null;

            const string prefix = "Response to otp-";
            if (response.Code != 331 || !response.Description.StartsWith(prefix))
                return null;

            // The remainder is expected in the form "<algorithm> <sequence> <seed>". For example,
            // "md5 499 ke1234" gives MD5 with 499 runs and the seed "ke1234".
            string s = response.Description.Substring(prefix.Length).ToLower(CultureInfo.InvariantCulture);
			//https://tools.ietf.org/html/rfc2289
			string[] words = s.Split(new [] { ' ' });
			if (words.Length < 3)
				return null;

			switch (words[0])
			{
				case "md4":
					alg = Rebex.Security.Cryptography.MD4.Create();
					break;
				case "md5":
					alg = System.Security.Cryptography.MD5.Create();
					break;
				default:
					return null;
			}
			
			try
			{
				// Convert.ToInt16 restricts the run count to -32768..32767. An out-of-range or
				// non-numeric value means there is no OTP.
				runs = Convert.ToInt16(words[1]);
			}
			catch
			{
				return null;
			}

			return words[2];
		}

		/// <summary>
		/// Gets simplified version of a whole response.
		/// </summary>
		/// <param name="response">The response object to be simplified.</param>
		/// <returns>Raw data without response codes or null if this is multiline response.</returns>
		/// <remarks>
		/// This method is not very efficient in general, but it's not expected to be hit by performance issues:
		/// it is used to determine if a response is a multiline. Because multiline responses are very seldom, the performance shouldn't be an issue here at all.
		/// It is not expected that this method will be called ordinary (when single response is sent) by a client code.
		/// </remarks>
		public static string SimplifyResponse(FtpResponse response)
		{
			if (response.Raw == null)
				return null;

			// This removes leading spaces, the "code " or "code-" prefix at the start of each
			// line, and trailing whitespace on each line.
			string pattern = String.Format(CultureInfo.InvariantCulture, @"(?:^{0}(?:-{1}| )|^\x20*|[ \t\r]*$)", response.Code, "");
			Regex re = new Regex(pattern, RegexOptions.Multiline);
			string ret = re.Replace(response.Raw, "");
			return ret;
		}
	}
}
