/*
 * Turns FTP server reply text into values the client uses (directory names, sizes, modification
 * times, data endpoints, checksums, one-time-password challenges) and builds PORT/EPRT command
 * text from a local endpoint. Several parsers first call ParseDescription to strip the reply code
 * from the last line. Malformed replies mostly raise FtpException with ServerProtocolViolation,
 * while the optional forms return null, false or an empty string.
 */
using System;
using System.Globalization;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Parses server responses.
	/// </summary>
	internal sealed class FtpParse
	{
		private FtpParse()
		{
		}

		/// <summary>
		/// Tries in order a "FILE:" prefix, the text after the last " for ", then the last
		/// space-separated word, trimming dots and spaces from both ends; "Opening data connection
		/// for a.txt." yields "a.txt". A reply ending "Transfer starting." with no " for " gives
		/// null.
		/// </summary>
		public static string ParseStoreUniqueFile(string description)
		{
			if (description.StartsWith("FILE:", StringComparison.Ordinal))
			{
				return description.Substring(5).Trim();
			}

			int delim = description.LastIndexOf(" for ", StringComparison.Ordinal);
			if (delim > 0)
				delim += 5;
			else
			{
				if (description.EndsWith("Transfer starting.", StringComparison.Ordinal))
					return null;
				delim = description.LastIndexOf(' ');
				if (delim > 0)
					delim++;
			}

			if (delim > 0)
			{
				return description.Substring(delim).Trim(new[] {'.', ' '});
			}

#pragma warning disable CS0618 // Type or member is obsolete
			throw new FtpException(string.Format("Unable to parse server response to {0} command.", "STOU"),
				FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
		}

		/// <summary>
		/// Extracts directory name from server reply.
		/// </summary>
		public static string ParseReplyDirectory(string description)
		{
			string comment;
			return ParseReplyDirectory(description, out comment);
		}

		/// <summary>
		/// Extracts directory name from server reply.
		/// </summary>
		public static string ParseReplyDirectory(string description, out string comment)
		{
			comment = string.Empty;

			description = ParseDescription(description);
			if (description.Length < 2)
				return null;

			// string MUST be double-quoted
			int delim1 = description.IndexOf('"');
			// The first and last quotes bound the name, so inner doubled quotes survive until the
			// unescape below; with no quotes both indexes are -1 and null is returned.
			int delim2 = description.LastIndexOf('"');
			if (delim2 <= delim1)
				return null;

			if (delim2 + 1 < description.Length)
			{
				comment = description.Substring(delim2 + 1);
			}

			string directory = description.Substring(delim1 + 1, delim2 - delim1 - 1);
			// replace internal quotes
			directory = directory.Replace("\"\"", "\"");
			return directory;
		}

		/// <summary>
		/// Return descrption string (part of the response without code).
		/// </summary>
		public static string ParseDescription(string text)
		{
			// Only the last line counts: the text after the previous LF, minus a four-character
			// code-and-separator prefix. With no previous LF, prev is -1 + 5 = 4, so "213 42\r\n"
			// gives "42".
			int last = text.LastIndexOf('\n');
			if (last < 4)
			{
#pragma warning disable CS0618 // Type or member is obsolete
				throw new FtpException(string.Format("Invalid FTP response ({0}).", "C"),
					FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
			}

			int prev = text.LastIndexOf('\n', last - 1) + 5;
			if (last <= prev)
			{
#pragma warning disable CS0618 // Type or member is obsolete
				throw new FtpException(string.Format("Invalid FTP response ({0}).", "D"),
					FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
			}

			return text.Substring(prev, last - prev).Trim().Replace("\r", "");
		}

		/// <summary>
		/// Accepts a bare number or one followed by "bytes" and an optional dot, so "1024 bytes."
		/// gives 1024; any failure, including ParseDescription's own exception, becomes a SIZE
		/// parse error.
		/// </summary>
		public static long ParseFileLength(string text)
		{
			try
			{
				string res = ParseDescription(text);
				res = res.TrimEnd(new[] {'.'});
				if (res.EndsWith("bytes"))
				{
					res = res.Substring(0, res.Length - 5).TrimEnd(new[] {' '});
				}
				return long.Parse(res);
			}
			catch
			{
#pragma warning disable CS0618 // Type or member is obsolete
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "SIZE"),
					FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
			}
		}

		/// <summary>
		/// Accepts 14 to 18 characters, YYYYMMDDhhmmss plus an optional fraction, normalised to 18
		/// characters before slicing. A 15-character form without a dot takes its last digit as the
		/// fraction, so "...ss5" becomes "...ss.500" (500 ms); a 14-character form becomes
		/// "...ss.000".
		/// </summary>
		public static bool TryParseMdtm(string res, out DateTime? dateTime)
		{
			dateTime = null;
			res = ParseDescription(res);
			if (res.Length < 14)
				return false;
			if (res.Length > 18)
				return false;
			if (res.Length == 15)
			{
				if (res.IndexOf(".", StringComparison.Ordinal) >= 0)
					return false; // unparsable
				res = res.Insert(14, ".");
			}
			if (res.Length == 14)
				res = res + ".0";
			res = res.PadRight(18, '0');
			try
			{
				// An out-of-range field, such as month 13, makes the constructor throw, and the
				// catch turns that into false.
				dateTime = new DateTime(int.Parse(res.Substring(0, 4)), int.Parse(res.Substring(4, 2)),
					int.Parse(res.Substring(6, 2)), int.Parse(res.Substring(8, 2)), int.Parse(res.Substring(10, 2)),
					int.Parse(res.Substring(12, 2)), int.Parse(res.Substring(15, 3)));
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static DateTime ParseMdtm(string res)
		{
			DateTime? builtFrom;
			if (!TryParseMdtm(res, out builtFrom))
			{
#pragma warning disable CS0618 // Type or member is obsolete
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"),
					FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
			}

			return builtFrom.Value;
		}

		/// <summary>
		/// Extracts directory name from MLST response.
		/// </summary>
		public static string ParseMlst(string res)
		{
			res = res.Replace("\r", "").TrimEnd().ToLower();
			var lines = res.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				var str = lines[i].Trim();
				if (str.Length == 0)
				{
#pragma warning disable CS0618 // Type or member is obsolete
					throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MLST"),
						FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
				}
				// The first line that does not start with 250 is the entry; an empty line before
				// it is a protocol violation.
				if (!str.StartsWith("250", StringComparison.Ordinal))
					return str;
			}

			// Reaching here means every line starts with 250; a three-line reply whose middle
			// "250-" line contains "type=" yields that line without its four-character prefix.
			if (lines.Length == 3)
			{
				// some servers do not clearly distinguish between multiline and singleline response 
				var str = lines[1].Trim();
				if (str.StartsWith("250-", StringComparison.Ordinal) &&
				    str.IndexOf("type=", StringComparison.Ordinal) >= 0)
					return str.Substring(4);
			}

			return ""; // no matching line (probably directory info requested)
		}

		/// <summary>
		/// IPv6 gives EPRT family 2 with the scope suffix after % removed; IPv4 gives EPRT family 1
		/// only when forceExtended; otherwise PORT with the port split into high and low byte, so
		/// 50000 becomes 195,80 (195 × 256 + 80).
		/// </summary>
		public static string EndPointToString(System.Net.EndPoint ep, bool forceExtended)
		{
			var ipEp = ep as System.Net.IPEndPoint;
			if (ipEp == null)
			{
#pragma warning disable CS0618 // Type or member is obsolete
				throw new FtpException(
					"Unable to transfer data because the FTP control channel is running over a non-TCP socket.",
					FtpExceptionStatus.OperationFailure);
#pragma warning restore CS0618 // Type or member is obsolete
			}

			var port = ipEp.Port;
			var addr = ipEp.Address.GetAddressBytes();

			if (addr.Length != 4)
			{
				// IPv6
				if (ipEp.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
				{
					// RFC 2428
					var address = ipEp.Address.ToString();
					int pos = address.IndexOf('%');
					if (pos >= 0)
						address = address.Substring(0, pos);
					return string.Format("EPRT |2|{0}|{1}|", address.ToUpper(CultureInfo.InvariantCulture), port);
				}

				addr = new byte[4] {0, 0, 0, 0};
			}
			else
			{
				// IPv4
				if (forceExtended)
				{
					// RFC 2428
					return string.Format("EPRT |1|{0}|{1}|", ipEp.Address, port);
				}
			}

			// standard
			return string.Format("PORT {0},{1},{2},{3},{4},{5}", addr[0], addr[1], addr[2], addr[3], port >> 8 & 0xFF,
				port & 0xFF);
		}

		/// <summary>
		/// Extracts address and port from the 227 or 228 FTP response.
		/// </summary>
		public static System.Net.IPEndPoint ParseResponseEndPoint(System.Net.EndPoint ep, string command, string text)
		{
			// For PASV the description is reduced to digits, dots (commas become dots) and single
			// spaces. Each space-separated token is then tried until one parses, so words and
			// parentheses around the numbers are ignored.
			var desc = ParseDescription(text);

			if (command == "PASV")
			{
				// parse PASV
				int len = desc.Length;
				string str = "";
				for (int i = 0; i < len; i++)
				{
					char ch = desc[i];

					if (ch == ' ' && (str.Length == 0 || str[str.Length - 1] == ' '))
					{
						// place header and footer spaces only
						continue;
					}

					if (ch >= '0' && ch <= '9')
					{
						str += ch;
					}
					else if (ch == '.' || ch == ',')
					{
						str += ".";
					}
					else if (ch == ' ')
					{
						str += " ";
					}
				}

				str = str.Trim(new[] {' ', '.'});

				foreach (var s in str.Split(new char[] {' '}))
				{
					str = s.Trim(new[] {' ', '.'});

					// 11 and 23 are the shortest and longest texts that six byte values joined by
					// five dots can have.
					if (str.Length < 11 || str.Length > 23)
					{
						continue;
					}

					var values = str.Split(new char[] {'.'});

					if (values.Length != 6)
					{
						continue;
					}

					uint ip;
					int port;
					try
					{
						// values[0] lands in the lowest byte, which the IPEndPoint long
						// constructor treats as the first octet; the port is high × 256 + low. A
						// part above 255 makes byte.Parse throw, and the token is skipped.
						ip = byte.Parse(values[0]) + ((uint)byte.Parse(values[1]) << 8) +
						     ((uint)byte.Parse(values[2]) << 16) +
						     ((uint)byte.Parse(values[3]) << 24);
						port = (byte.Parse(values[4]) << 8) + byte.Parse(values[5]);
						return new System.Net.IPEndPoint(ip, port);
					}
					catch
					{
						continue;
					}
				}
			}
			else
			{
				// EPSV response
				int offsetEnd = desc.LastIndexOf("|)", StringComparison.Ordinal);
				// For EPSV the port is the text between the last "||" and the last "|)", so
				// "(|||50000|)" gives 50000; ushort.Parse rejects values above 65535.
				if (offsetEnd >= 0)
				{
					int offsetStart = desc.LastIndexOf("||", offsetEnd, StringComparison.Ordinal);
					if (offsetStart >= 0)
					{
						int length = offsetEnd - offsetStart - 2;
						if (length > 0)
						{
							var param = desc.Substring(offsetStart + 2, length);
							try
							{
								int port = ushort.Parse(param);

								// handle potential dual-ip
								var ipEp = ep as System.Net.IPEndPoint;
								// The reply carries no address, so the address of the given
								// endpoint is reused; without an IP endpoint, IPAddress.None is
								// used.
								if (ipEp != null)
								{
									return new System.Net.IPEndPoint(ipEp.Address, port);
								}
								return new System.Net.IPEndPoint(System.Net.IPAddress.None, port);
							}
							catch { }
						}
					}
				}
			}

#pragma warning disable CS0618 // Type or member is obsolete
			throw new FtpException(string.Format("Unable to parse server response to {0} command.", command),
				FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
		}

		public static long ParseCrc32(string text)
		{
			try
			{
				// Parses hexadecimal into an unsigned 32-bit value, so the returned long is never
				// negative; non-hex or over-long text raises the XCRC parse error.
				return Convert.ToUInt32(text, 16);
			}
			catch
			{
#pragma warning disable CS0618 // Type or member is obsolete
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "XCRC"),
					FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
			}
		}

		/// <summary>
		/// For a 331 reply "Response to otp-md5 99 abc12", sets alg to MD5 and runs to 99 and
		/// returns "abc12". Any other code, prefix or algorithm, fewer than three words, or a count
		/// outside Int16 gives null.
		/// </summary>
		public static string ParseOneTimePassword(FtpResponse response, out HashingAlgorithm alg, out int runs)
		{
			alg = null;
			runs = 0;

			var challenge = "Response to otp-";
			if ((response.Code != 331) || (!response.Description.StartsWith(challenge, StringComparison.Ordinal)))
				return null;

			var text = response.Description.Substring(challenge.Length).ToLower(CultureInfo.InvariantCulture);

			var arr = text.Split(new[] {' '});
			if (arr.Length < 3)
				return null;

			string type = arr[0];
			switch (type)
			{
				case "md4":
					alg = new HashingAlgorithm(HashingAlgorithmId.Md4);
					break;
				case "md5":
					alg = new HashingAlgorithm(HashingAlgorithmId.Md5);
					break;
				default:
					return null;
			}

			try
			{
				runs = Convert.ToInt16(arr[1]);
			}
			catch
			{
				return null;
			}

			return arr[2];
		}

		/// <summary>
		/// Removes, on every line, a leading "code-" or "code " prefix, leading spaces and trailing
		/// spaces, tabs and CRs, leaving LF-separated text.
		/// </summary>
		public static string SimplifyResponse(FtpResponse response)
		{
			if (response.Raw == null)
				return null;

			var pattern = string.Format(CultureInfo.InvariantCulture,
				@"(?:^{0}(?:-{1}| )|^\x20*|[ \t\r]*$)", response.Code, "");

			var re = new System.Text.RegularExpressions.Regex(pattern,
				System.Text.RegularExpressions.RegexOptions.Multiline);
			var result = re.Replace(response.Raw, "");

			return result;
		}
	}
}
