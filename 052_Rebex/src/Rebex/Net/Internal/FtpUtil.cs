namespace Rebex.Net.Internal
{
	using System;
	using Rebex.Net;
	using System.Globalization;
	using System.Net;
	using System.Net.Sockets;
	using System.Security.Cryptography;
	using System.Text.RegularExpressions;
	using Rebex.Security.Internal;

	/// <summary>
	/// Provides basic primitives required by the Ftp class.
	/// </summary>
	internal sealed class FtpUtil
	{
		private FtpUtil()
		{
		}

		/// <summary>
		/// Parses the FTP reply to the Stou command.
		/// </summary>
		/// <param name="reply">The reply to the Stou command.</param>
		/// <returns>The name of the uploaded file.</returns>
		public static string ParseStouResponse(string reply)
		{
			if (reply.StartsWith("FILE:", StringComparison.Ordinal))
			{
				// handle format: FILE: name
				return reply.Substring(5).Trim();
			}

			// handle format: ... for name
			int spaceIndex = reply.LastIndexOf(" for ", StringComparison.Ordinal);
			if (spaceIndex > 0)
			{
				// Moves past " for " to the first character of the name.
				spaceIndex += 5; // " for "
			}
			else if (reply.EndsWith("Transfer starting.", StringComparison.Ordinal))
			{
				// This form of reply names no file, so null is returned instead of an error.
				return null;
			}
			else
			{
				// last space is separating the filename otherwise
				spaceIndex = reply.LastIndexOf(' ');
				if (spaceIndex > 0)
					spaceIndex++;
			}

			// filename found -> parse it
			if (spaceIndex > 0)
			{
				string filename = reply.Substring(spaceIndex);
				// Strips the trailing period and padding spaces around the name.
				return filename.Trim('.', ' ');
			}

			// cannot parse
			throw new FtpException(String.Format("Unable to parse server response to {0} command.", "STOU"), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Parses a FTP path from a FTP reply.
		/// </summary>
		/// <param name="reply">The FTP reply the path has to be parsed from.</param>
		/// <returns>The path parsed from the given FTP reply.</returns>
		public static string ParsePath(string reply)
		{
			const char delimiter = '"';
			reply = GetResponseText(reply);

			// too less characters
			if (reply.Length < 2)
				return null;

			// find the begin and the end of the path
			int begin = reply.IndexOf(delimiter);
			// Takes the first and last quote, so quotes inside the path are kept, and doubled
			// quotes are then collapsed to one.
			int end = reply.LastIndexOf(delimiter);

			// not a path
			if (end <= begin)
				return null;

			// parse the path
			string path = reply.Substring(begin + 1, end - begin - 1);
			// Inside the quoted path a quote is written twice, so "" becomes ".
			path = path.Replace(new String(delimiter, 2), delimiter.ToString());
			return path;
		}

		/// <summary>
		/// Gets command results from the full response.
		/// </summary>
		/// <param name="reply">The full response to get the command results from.</param>
		/// <returns>Command results from the given reply.</returns>
		public static string GetResponseText(string reply)
		{
			// find delimiters
			int delimiter = reply.IndexOfAny(new char[] { '\n', '\r' });
			// Text is read only up to the first line break; a reply with no line break is
			// rejected.
			if (delimiter < 0)
				throw new FtpException(String.Format("Invalid FTP response ({0}).", "C"), FtpExceptionStatus.ServerProtocolViolation);

			// get response
			return reply.Substring(4, delimiter - 4).Trim();
		}

		/// <summary>
		/// Parses response for the Size command.
		/// </summary>
		/// <param name="reply">The full response for the Size command.</param>
		/// <returns>The size of the requested file.</returns>
		public static long ParseSize(string reply)
		{
			try
			{
				long size = Int64.Parse(GetResponseText(reply));
				return size;
			}
			catch
			{
				// error while getting the size
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "SIZE"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Gets the file's last modification time from a raw MDTM responce.
		/// </summary>
		/// <param name="reply">The raw MDTM responce.</param>
		/// <returns>The given file's last modification time.</returns>
		public static DateTime ParseModificationTime(string reply)
		{
			string filetime = GetResponseText(reply);
			// 14 digits is the shortest accepted form, and 18 (14 digits, a dot and 3 fraction
			// digits) is the longest.
			if (filetime.Length < 14) // min format: yyyyMMddhhmmss
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			if (filetime.Length > 18) // max format yyyyMMddhhmmss.sss
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);

			// A length of 15 would be a dot with no fraction digits, so it is rejected.
			if (filetime.Length == 15)
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			if (filetime.Length == 14)
				filetime += ".0";
			// The fraction is padded to 3 digits, so "20240101120000.5" reads as 500 ms.
			filetime = filetime.PadRight(18, '0');
			// full format: YYYYMMDDhhmmss.sss

			try
			{
				DateTime modified = new DateTime(
					Int32.Parse(filetime.Substring(0, 4)),  // year
					Int32.Parse(filetime.Substring(4, 2)),  // month
					Int32.Parse(filetime.Substring(6, 2)),  // day
					Int32.Parse(filetime.Substring(8, 2)),  // hh 
					Int32.Parse(filetime.Substring(10, 2)), // mm
					Int32.Parse(filetime.Substring(12, 2)), // ss
					Int32.Parse(filetime.Substring(15, 3))  // ms
					);
				return modified;
			}
			catch
			{
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Parses answer of the MLST FTP command.
		/// </summary>
		/// <param name="response">The FTP response to the MLST command as the entire raw string, possibly including new lines etc.</param>
		/// <returns>Parsed response.</returns>
		public static string ParseMlst(string response)
		{
			// remove '\r' chars and ending line separators
			response = response.Replace("\r", "").TrimEnd().ToLower();

			// split to lines
			string[] lines = response.Split('\n');

			// iterate over all the lines
			foreach (string line in lines)
			{
				// Any blank line makes the whole response invalid.
				string trimmedLine = line.Trim();

				// empty lines are not allowed
				if (trimmedLine.Length == 0)
					throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MLST"), FtpExceptionStatus.ServerProtocolViolation);

				// return the first line that does not start with the reply code
				if (!trimmedLine.StartsWith("250", StringComparison.Ordinal))
					return trimmedLine;
			}

			// is it one line response? If so, get the line we might have missed
			if (lines.Length == 3)
			{
				// Covers a three-line reply whose fact line still starts with "250-"; it is
				// accepted only when it contains "type=".
				string trimmedLine = lines[1].Trim();
				if (trimmedLine.StartsWith("250-", StringComparison.Ordinal) && trimmedLine.IndexOf("type=", StringComparison.Ordinal) >= 0)
				{
					return trimmedLine.Substring(4);
				}
			}

			// no valid data found -> return empty string with no data about this item
			return "";
		}

		/// <summary>
		/// Gets the PORT or the EPRT command with the given endpoint parameters.
		/// </summary>
		/// <param name="endpoint">The endpoint the PORT or the EPRT command has to be built for.</param>
		/// <returns>The PORT or the EPRT command with the given endpoint parameters.</returns>
		public static string GetPortCommand(EndPoint endpoint)
		{
			IPEndPoint ipEndpoint = endpoint as IPEndPoint;
			if (ipEndpoint == null)
				throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);

			int port = ipEndpoint.Port;

			// get the IP address
			byte[] address = ProxySocket.GetAddressBytes(ipEndpoint.Address);
			// Anything other than a 4-byte address falls back to EPRT for IPv6, or else to PORT
			// with 0.0.0.0.
			if (address.Length != 4)
			{
				if (ipEndpoint.AddressFamily == AddressFamily.InterNetworkV6)
				{
					string s = ipEndpoint.Address.ToString();

					// remove the zone ID - cannot be included when replacing the address
					int zonePos = s.IndexOf('%');
					if (zonePos >= 0)
						s = s.Substring(0, zonePos);

					return String.Format("EPRT |2|{0}|{1}|", s.ToUpper(System.Globalization.CultureInfo.InvariantCulture), port);
				}

				address = new byte[] { 0, 0, 0, 0 };
			}

			// use the PORT command
			return String.Format("PORT {0},{1},{2},{3},{4},{5}", address[0], address[1], address[2], address[3], (port >> 8) & 0xff, port & 0xff);
		}

		/// <summary>
		/// Parses the response to the PASV or the EPSV command and gets the port included in the response. 
		/// </summary>
		/// <param name="endpoint">The endpoint of the control connection.</param>
		/// <param name="command">The command.</param>
		/// <param name="response">The full response to the PASV or the EPSV command.</param>
		/// <returns>The endpoint included in the response.</returns>
		public static IPEndPoint ParsePassiveResponse(EndPoint endpoint, string command, string response)
		{
			string reply = GetResponseText(response);

			if (command == "PASV")
			{
				// remove everything except diggits and dot
				string allowed = "";
				for (int i = 0; i < reply.Length; i++)
				{
					char c = reply[i];
					// Leading spaces and runs of spaces are skipped, so splitting on spaces gives
					// no empty parts.
					if (c == ' ' && (allowed.Length == 0 || allowed[allowed.Length - 1] == ' '))
						continue; // leading and multiple spaces would mess up the parsing
					else if (c >= '0' && c <= '9')
						allowed += c;
					else if (c == '.' || c == ',')
						allowed += '.';
					else if (c == ' ')
						allowed += ' ';
				}

				// get rid of eventual spaces and dots at beginning and end of each part
				// and parse the result
				allowed = allowed.Trim(' ', '.');
				foreach (string retPart in allowed.Split(' '))
				{
					string retAddresses = retPart.Trim(' ', '.');

					// Lengths 11 to 23 cover six numbers with separators, from the shortest form
					// up to six three-digit numbers.
					if (retAddresses.Length < 11 /* 127,0,0,1,0,0 */ || retAddresses.Length > 23 /* ddd,ddd,ddd,ddd,ddds,ddds */)
						continue;
					string[] addrs = retAddresses.Split('.');

					// deal with the number of returned address bytes
					if (addrs.Length != 6)
						continue;

					// parse the address and the port
					try
					{
						// remote IP and port
						uint ip_to_connect = (uint)byte.Parse(addrs[0]) + ((uint)byte.Parse(addrs[1]) << 8) + ((uint)byte.Parse(addrs[2]) << 16) + ((uint)byte.Parse(addrs[3]) << 24);
						// Port is p1 * 256 + p2, for example 19,137 gives 5001.
						int port_to_connect = (byte.Parse(addrs[4]) << 8) + byte.Parse(addrs[5]);

						return new IPEndPoint(ip_to_connect, port_to_connect);
					}
					catch
					{
						// Parts with values over 255 are skipped and the next part is tried.
						continue;
					}
				}
			}
			else
			{
				// get the |||port| part
				// the last occurence of "|)" is at the end of the "|||port|" part
				int portEnd = reply.LastIndexOf("|)", StringComparison.Ordinal);
				if (portEnd >= 0)
				{
					// and the last occurence of "||" is before the port number
					int portBegin = reply.LastIndexOf("||", portEnd, StringComparison.Ordinal);
					if (portBegin >= 0)
					{
						int portLength = portEnd - portBegin - 2;
						if (portLength > 0)
						{
							// the port number
							string portString = reply.Substring(portBegin + 2, portLength);
							try
							{
								// parse the port number
								int port = UInt16.Parse(portString);
								IPEndPoint endPoint = endpoint as IPEndPoint;
								if (endPoint == null)
									throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);

								// copy the port number to the server's IP address
								return new IPEndPoint(endPoint.Address, port);
							}
							catch
							{
								// reported as an unparsable response below
							}
						}
					}
				}
			}

			throw new FtpException(String.Format("Unable to parse server response to {0} command.", command), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Gets CRC from XCRC response text.
		/// </summary>
		/// <param name="innerResponse">The full response for the XCRC command.</param>
		/// <returns>The given file's CRC parsed from the given response to the XCRC command.</returns>
		public static long ParseCrc(string innerResponse)
		{
			try
			{
				// The hex text must fit in 32 bits; the value is widened to long, so it is never
				// negative.
				long crc = Convert.ToUInt32(innerResponse, 16);
				return crc;
			}
			catch
			{
				// error while getting the CRC
				throw new FtpException(String.Format("Unable to parse server response to {0} command.", "XCRC"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Gets the hash algorithm, sequence amount and seed parsed from a response to the USER command.
		/// </summary>
		/// <param name="userResponse">The response to the USER command.</param>
		/// <param name="hashAlgorithm">The hash algorithm recognized in the given server's response, in the form of a HashAlgorithm instance.</param>
		/// <param name="sequenceAmount">The number of sequence required by the given server in order to encrypt the password.</param>
		/// <returns>The seed parsed from the given response to the USER command.</returns>
		public static string ParseOtpChallenge(FtpResponse userResponse, out HashAlgorithm hashAlgorithm, out int sequenceAmount)
		{
			hashAlgorithm = null;
			sequenceAmount = 0;
			// only Windows supports MD5 and MD4
			if ((int)Environment.OSVersion.Platform >= 4)
				return null;

			string otp = "Response to otp-";
			if (userResponse.Code != 331 || !userResponse.Description.StartsWith(otp, StringComparison.Ordinal))
				return null;

			// parse OTP-* response (e.g. '331 Response to otp-md5 100 nf47135 required.')
			string otpResponse = userResponse.Description.Substring(otp.Length).ToLower(CultureInfo.InvariantCulture);

			// split up the response
			string[] responses = otpResponse.Split(' ');

			// there are alway three elements in the response
			// if not, this is not RFC2289-compliant server response
			if (responses.Length < 3)
				return null;

			// parse the algorithm type
			switch (responses[0])
			{
				case "md4":
				{
					hashAlgorithm = HashAlgorithmFactory.CreateMd4();
					break;
				}
				case "md5":
				{
					hashAlgorithm = MD5.Create();
					break;
				}
				default:
					return null;
			}

			// parse the iteration count
			try
			{
				// Convert.ToInt16 also limits the sequence count to the short range.
				sequenceAmount = Convert.ToInt16(responses[1]);
			}
			catch
			{
				return null;
			}

			// Any words after the seed, such as "required.", are ignored.
			return responses[2];
		}

		/// <summary>
		/// Cuts multiline responses to single multiline ones.
		/// </summary>
		/// <param name="response">The response to cut the multiline parts from.</param>
		/// <returns>The single lined response.</returns>
		public static string StripMultiline(FtpResponse response)
		{
			if (response.Raw == null)
				return null;

			// remove code at the beginning of tha lines starting with XXX- and remove an empty ending line
			string pattern2 = String.Format(CultureInfo.InvariantCulture, @"(?:^{0}(?:-{1}| )|^\x20*|[ \t\r]*$)", response.Code, "");
			Regex rex = new Regex(pattern2, RegexOptions.Multiline);

			// parse the response
			string remainingDescription = rex.Replace(response.Raw, "");
			return remainingDescription;
		}
	}
}
