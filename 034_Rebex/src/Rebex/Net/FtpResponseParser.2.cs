namespace Rebex.Net
{
	using Rebex;
	using Rebex.Security.Cryptography;
	using System;
	using System.Globalization;
	using System.Net;
	using System.Net.Sockets;
	using System.Text.RegularExpressions;

	/// <exclude/>
	/// <summary>
	/// An internal class used for parsing various server responses.
	/// For documentation, see the appropriate RFCs.
	/// </summary>
	internal sealed class FtpResponseParser
	{
		private FtpResponseParser()
		{
		}

		/// <summary>
		/// Parses a quoted path from the given FTP response.
		/// See RFC 959.
		/// </summary>
		public static string ParseQuotedPath(string response)
		{
			string trailing;
			return FtpResponseParser.ParseQuotedPath(response, out trailing);
		}

		/// <summary>
		/// Parses a quoted path from the given FTP response.
		/// See RFC 959.
		/// </summary>
		/// <remarks>
		/// This overload also returns the data following the closing quote.
		/// </remarks>
		public static string ParseQuotedPath(string response, out string trailing)
		{
			trailing = string.Empty;
			// Throws when the response is malformed. Returns null when fewer than two quotes are
			// present.
			response = FtpResponseParser.GetResponseText(response);
			if (response.Length < 2)
			{
				return null;
			}
			// Uses the first and last quotes, so doubled quotes inside are kept and then
			// collapsed. For example, 257 "/a""b" created gives /a"b, with trailing " created".
			int i = response.IndexOf('"');
			int num = response.LastIndexOf('"');
			if (num <= i)
			{
				return null;
			}
			if (num + 1 < response.Length)
			{
				trailing = response.Substring(num + 1);
			}
			string text = response.Substring(i + 1, num - i - 1);
			text = text.Replace("\"\"", "\"");
			return text;
		}

		/// <summary>
		/// Strips the response code from the last line of an FTP response.
		/// </summary>
		public static string GetResponseText(string response)
		{
			// Takes the text of the last line after its 4-character code and separator, so the
			// response must end with '\n'. For example, "213 1024\r\n" has num 9 and num2 4,
			// giving "1024".
			int num = response.LastIndexOf('\n');
			if (num < 4)
			{
				throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Invalid FTP response ({0}).", new object[]
				{
					"C"
				}), FtpExceptionStatus.ServerProtocolViolation);
			}
			int num2 = response.LastIndexOf('\n', num - 1) + 5;
			if (num <= num2)
			{
				throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Invalid FTP response ({0}).", new object[]
				{
					"D"
				}), FtpExceptionStatus.ServerProtocolViolation);
			}
			return response.Substring(num2, num - num2).Trim().Replace("\r", "");
		}

		/// <summary>
		/// Parses the given FtpResponse to an integer value (for SIZE command).
		/// See RFC 3659.
		/// </summary>
		public static long ParseSize(string response)
		{
			long result;
			try
			{
				string text = FtpResponseParser.GetResponseText(response).TrimEnd(new char[]
				{
					'.'
				});
				// Also accepts the forms "1024 bytes" and "1024 bytes.".
				if (text.EndsWith("bytes"))
				{
					text = text.Substring(0, text.Length - 5).TrimEnd(new char[]
					{
						' '
					});
				}
				result = long.Parse(text);
			}
			catch
			{
				throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Unable to parse server response to {0} command.", new object[]
				{
					"SIZE"
				}), FtpExceptionStatus.ServerProtocolViolation);
			}
			return result;
		}

		/// <summary>
		/// Parses the given FtpResponse to a datetime value (for MDTM command).
		/// See RFC 3659.
		/// </summary>
		public static bool TryParseModificationTime(string response, out DateTime? time)
		{
			time = default(DateTime?);
			string text = FtpResponseParser.GetResponseText(response);
			// Accepts 14 digits plus an optional fraction of up to 3 digits, so lengths 14 to 18.
			// At length 15 with no dot, the 15th digit is read as the fraction. A fraction ".5" is
			// padded to ".500", which gives 500 ms.
			if (text.Length < 14)
			{
				return false;
			}
			if (text.Length > 18)
			{
				return false;
			}
			if (text.Length == 15)
			{
				if (text.IndexOf(".") >= 0)
				{
					return false;
				}
				text = text.Insert(14, ".");
			}
			if (text.Length == 14)
			{
				text += ".0";
			}
			text = text.PadRight(18, '0');
			try
			{
				// Out-of-range fields throw inside the try, so the method returns false and time
				// stays null.
				time = new DateTime?(new DateTime(int.Parse(text.Substring(0, 4)), int.Parse(text.Substring(4, 2)), int.Parse(text.Substring(6, 2)), int.Parse(text.Substring(8, 2)), int.Parse(text.Substring(10, 2)), int.Parse(text.Substring(12, 2)), int.Parse(text.Substring(15, 3))));
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Parses the given FtpResponse to a datetime value (for MDTM command).
		/// See RFC 3659.
		/// </summary>
		public static DateTime ParseModificationTime(string response)
		{
			DateTime? dateTime;
			if (!FtpResponseParser.TryParseModificationTime(response, out dateTime))
			{
				throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Unable to parse server response to {0} command.", new object[]
				{
					"MDTM"
				}), FtpExceptionStatus.ServerProtocolViolation);
			}
			return dateTime.Value;
		}

		/// <summary>
		/// Parses the given FtpResponse to a facts value (for MLST command).
		/// See RFC 3659.
		/// </summary>
		public static string ParseFacts(string response)
		{
			// Returns the first line, lowercased, that does not start with 250. An empty line
			// throws. If every line starts with 250 and there are exactly three lines, a middle
			// "250-" line holding "type=" is returned without its prefix. Otherwise the result is
			// an empty string.
			response = response.Replace("\r", "").TrimEnd(new char[0]).ToLower();
			string[] array = response.Split(new char[]
			{
				'\n'
			});
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i].Trim();
				if (text.Length == 0)
				{
					throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Unable to parse server response to {0} command.", new object[]
					{
						"MLST"
					}), FtpExceptionStatus.ServerProtocolViolation);
				}
				if (!text.StartsWith("250", StringComparison.Ordinal))
				{
					return text;
				}
			}
			if (array.Length == 3)
			{
				string text2 = array[1].Trim();
				if (text2.StartsWith("250-", StringComparison.Ordinal) && text2.IndexOf("type=", StringComparison.Ordinal) >= 0)
				{
					return text2.Substring(4);
				}
			}
			return "";
		}

		/// <summary>
		/// Converts given endpoint to PORT command representation.
		/// See RFC 959.
		/// </summary>
		public static string FormatPortCommand(EndPoint endPoint, bool useExtended)
		{
			// IPv6 always uses EPRT, with the scope id removed and the address uppercased. IPv4
			// uses EPRT only when useExtended is set. Other non-4-byte addresses send PORT
			// 0,0,0,0. The port is split into high and low bytes, so 50000 becomes 195,80.
			IPEndPoint iPEndPoint = endPoint as IPEndPoint;
			if (iPEndPoint == null)
			{
				throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);
			}
			int port = iPEndPoint.Port;
			byte[] addressBytes = iPEndPoint.Address.GetAddressBytes();
			if (addressBytes.Length != 4)
			{
				if (iPEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
				{
					string text = iPEndPoint.Address.ToString();
					int num = text.IndexOf('%');
					if (num >= 0)
					{
						text = text.Substring(0, num);
					}
					return string.Format("EPRT |2|{0}|{1}|", text.ToUpper(CultureInfo.InvariantCulture), port);
				}
				addressBytes = new byte[4];
			}
			else if (useExtended)
			{
				return string.Format("EPRT |1|{0}|{1}|", iPEndPoint.Address, port);
			}
			return string.Format("PORT {0},{1},{2},{3},{4},{5}", new object[]
			{
				addressBytes[0],
				addressBytes[1],
				addressBytes[2],
				addressBytes[3],
				(port >> 8) & 255,
				port & 255
			});
		}

		/// <summary>
		/// Parses given PASV or EPSV command response and creates IPEndPoint according to it.
		/// See RFC 959 and RFC 2428.
		/// </summary>
		/// <param name="baseEndPoint">Endpoint whose address is used for the EPSV response.</param>
		/// <param name="command">Command the response is related to.</param>
		/// <param name="response">Response to be parsed.</param>
		public static IPEndPoint ParsePassiveEndPoint(EndPoint baseEndPoint, string command, string response)
		{
			IPEndPoint result;
			string text = FtpResponseParser.GetResponseText(response);
			string text2;
			// Keeps digits, maps '.' and ',' to '.', and collapses spaces. Tokens of 11 to 23
			// characters with six parts are tried in turn. For example, (192,168,1,2,19,137) gives
			// port 19*256+137=5001. A part above 255 fails byte.Parse, and that token is skipped.
			if (command == "PASV")
			{
				text2 = "";
				for (int i = 0; i < text.Length; i++)
				{
					char c = text[i];
					if (c != ' ' || (text2.Length != 0 && text2[text2.Length - 1] != ' '))
					{
						if (c >= '0' && c <= '9')
						{
							text2 += c;
						}
						else if (c == '.' || c == ',')
						{
							text2 += '.';
						}
						else if (c == ' ')
						{
							text2 += ' ';
						}
					}
				}
				text2 = text2.Trim(new char[]
				{
					' ',
					'.'
				});
				string[] array = text2.Split(new char[]
				{
					' '
				});
				for (int j = 0; j < array.Length; j++)
				{
					string text3 = array[j];
					text2 = text3.Trim(new char[]
					{
						' ',
						'.'
					});
					if (text2.Length >= 11 && text2.Length <= 23)
					{
						string[] array2 = text2.Split(new char[]
						{
							'.'
						});
						if (array2.Length == 6)
						{
							try
							{
								// The first octet goes in the lowest byte, the layout
								// IPEndPoint(long) expects.
								uint address = (uint)((int)(byte.Parse(array2[0]) + (byte.Parse(array2[1]) << 8))) + ((uint)((uint)byte.Parse(array2[2]) << 16)) + ((uint)((uint)byte.Parse(array2[3]) << 24));
								int port = ((int)byte.Parse(array2[4]) << 8) + (int)byte.Parse(array2[5]);
								result = new IPEndPoint((long)((ulong)address), port);
							}
							catch
							{
								continue;
							}
							return result;
						}
					}
				}
			}
			else
			{
				// EPSV takes the port between the last "||" and "|)". For example, "(|||6446|)"
				// gives 6446. The address comes from baseEndPoint, or is IPAddress.None when that
				// is not an IPEndPoint.
				int num = text.LastIndexOf("|)", StringComparison.Ordinal);
				if (num >= 0)
				{
					int num2 = text.LastIndexOf("||", num, StringComparison.Ordinal);
					if (num2 >= 0)
					{
						int num3 = num - num2 - 2;
						if (num3 > 0)
						{
							text2 = text.Substring(num2 + 2, num3);
							try
							{
								int port2 = (int)ushort.Parse(text2);
								IPEndPoint iPEndPoint = baseEndPoint as IPEndPoint;
								if (iPEndPoint == null)
								{
									result = new IPEndPoint(IPAddress.None, port2);
								}
								else
								{
									result = new IPEndPoint(iPEndPoint.Address, port2);
								}
								return result;
							}
							catch
							{
							}
						}
					}
				}
			}
			throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Unable to parse server response to {0} command.", new object[]
			{
				command
			}), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Parses the given FtpResponse to an integer value (for XCRC command).
		/// </summary>
		public static long ParseCrc(string response)
		{
			long result;
			try
			{
				// The whole string must be bare hex that fits in 32 bits.
				result = (long)Convert.ToUInt32(response, 16);
			}
			catch
			{
				throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Unable to parse server response to {0} command.", new object[]
				{
					"XCRC"
				}), FtpExceptionStatus.ServerProtocolViolation);
			}
			return result;
		}

		/// <summary>
		/// Parses the given one-time password metadata, as described in RFC 2641.
		/// </summary>
		public static string ParseOtpChallenge(FtpResponse response, out HashingAlgorithm algorithm, out int count)
		{
			algorithm = null;
			count = 0;
			// Requires code 331 and "Response to otp-<alg> <count> <seed>" with md4 or md5.
			// Returns the seed, or null with algorithm null when anything does not match.
			string text = "Response to otp-";
			if (response.Code != 331 || !response.Description.StartsWith(text, StringComparison.Ordinal))
			{
				return null;
			}
			string text2 = response.Description.Substring(text.Length).ToLower(CultureInfo.InvariantCulture);
			string[] array = text2.Split(new char[]
			{
				' '
			});
			if (array.Length < 3)
			{
				return null;
			}
			string text3 = array[0];
			if (text3 == "md4")
			{
				algorithm = new HashingAlgorithm(HashingAlgorithmId.MD4);
			}
			else if (text3 == "md5")
			{
				algorithm = new HashingAlgorithm(HashingAlgorithmId.MD5);
			}
			else
			{
				return null;
			}
			try
			{
				count = Convert.ToInt16(array[1]);
			}
			catch
			{
				return null;
			}
			return array[2];
		}

		/// <summary>
		/// Strips the response codes and surrounding whitespace from the lines of the given FtpResponse.
		/// </summary>
		public static string GetDetailedText(FtpResponse response)
		{
			if (response.Raw == null)
			{
				return null;
			}
			// On each line, removes leading spaces, a "<code>-" or "<code> " prefix, and trailing
			// whitespace.
			string pattern = string.Format(CultureInfo.InvariantCulture, "(?:^{0}(?:-{1}| )|^\\x20*|[ \t\r]*$)", new object[]
			{
				response.Code,
				""
			});
			Regex regex = new Regex(pattern, RegexOptions.Multiline);
			return regex.Replace(response.Raw, "");
		}
	}
}
