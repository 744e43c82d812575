/*
 * Turns FTP reply text into file names, quoted paths, sizes, timestamps, MLST facts, data
 * endpoints, CRC values and OTP challenge parts, and builds PORT or EPRT commands. Several parsers
 * first reduce a raw multi-line reply with GetResponseText, which keeps the text after the
 * four-character code prefix of its last line. All members are static and share no state. Most
 * parse failures surface as FtpException with ServerProtocolViolation, while some methods return
 * null or false instead.
 */
namespace Rebex.Net
{
	using System.Net;
	using System;
	using System.Globalization;
   	using System.Text.RegularExpressions;
	using Rebex.Security.Cryptography;


	/// <summary>
	///   <para>Implements common methods for parsing FTP server responses.</para>
	/// </summary>
	internal sealed class FtpResponseParser
	{
		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		FtpResponseParser()
		{ }

		/// <summary>
		/// A "FILE:" prefix gives the name directly. Otherwise the name is the text after the last
		/// " for ", so "Opening data connection for a.txt." yields "a.txt" once trailing dots and
		/// spaces are trimmed.
		/// </summary>
		public static string ParseUniqueFileName(string response)
		{
			if (response.StartsWith("FILE:", StringComparison.Ordinal) == true)
			{
				return response.Substring(5).Trim();
			}

			// STOU command returns the file name in its response.

			// find file name - starting position (after the last " for ")
			int Start = response.LastIndexOf(" for ", StringComparison.Ordinal);
			// A match at index 0 counts as not found and falls through to the last-word rule.
			if (Start > 0) 
			{
				Start += 5;
			}
			else
			{
				// ignore messages like "Transfer starting."
				if (response.EndsWith("Transfer starting.", StringComparison.Ordinal) == true)
					return null;

				// otherwise the file name is the last word
				Start = response.LastIndexOf(' ');
				// With no space at all, or only one at index 0, Start stays at -1 or 0 and the
				// exception below is thrown.
				if (Start > 0)
					Start++;
			}

			if (Start > 0)
			{
				// file name was probably found
				return response.Substring(Start).Trim(new char[] { '.', ' ' });
			}

			throw new FtpException(string.Format("Unable to parse server response to {0} command.", "STOU"), FtpExceptionStatus.ServerProtocolViolation);
		}

		public static string ParsePath(string response)
		{
			string rest;
			return ParsePath(response, out rest);
		}

		/// <summary>
		/// Takes the text between the first and last double quote and collapses doubled quotes. For
		/// example, 257 "/a ""b""" is current yields /a "b" with rest " is current".
		/// </summary>
		public static string ParsePath(string response, out string rest)
		{
			rest = string.Empty;

			response = GetResponseText(response);
			if (response.Length < 2)
				return null;

			int start = response.IndexOf('"');
			int end = response.LastIndexOf('"');


			// No quotes (both indexes -1) or a single quote (start equals end) gives null.
			if (end <= start)
				return null;

			if (end + 1 < response.Length)
				rest = response.Substring(end + 1);

			string path = response.Substring(start + 1, end - start - 1);
			path = path.Replace("\"\"", "\"");

			return path;
		}

		/// <summary>
		/// Returns the last line's text without its code. For "250-a\r\n250 Done\r\n", lastLineEnd
		/// is 16 and the previous LF is at 6, so textStart is 11 and the result is "Done". For a
		/// single-line reply the previous LF is -1, so textStart is 4.
		/// </summary>
		public static string GetResponseText(string response)
		{
			int lastLineEnd = response.LastIndexOf('\n');
			// A final LF before index 4 leaves no room for a three-digit code and separator.
			if (lastLineEnd < 4)
				throw new FtpException(string.Format("Invalid FTP response ({0}).", "C"), FtpExceptionStatus.ServerProtocolViolation);

			int textStart = response.LastIndexOf('\n', lastLineEnd - 1) + 5;
			// A reply whose last line has nothing after the code is rejected.
			if (lastLineEnd <= textStart)
				throw new FtpException(string.Format("Invalid FTP response ({0}).", "D"), FtpExceptionStatus.ServerProtocolViolation);

			return response.Substring(textStart, lastLineEnd - textStart).Trim().Replace("\r", "");
		}

		/// <summary>
		/// Accepts a bare number, optionally followed by "bytes" and a trailing period, so "213
		/// 1024 bytes." gives 1024. Any failure, including one thrown by GetResponseText, becomes a
		/// single SIZE parse exception.
		/// </summary>
		public static long ParseSize(string response)
		{
			try 
			{
				string param = GetResponseText(response);
				param = param.TrimEnd(new char[] { '.' });
				if (param.EndsWith("bytes") == true) 
				{
					param = param.Substring(0, param.Length - 5).TrimEnd(new char[] { ' ' });
				}
				return long.Parse(param);
			}
			catch 
			{
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "SIZE"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Accepts 14 timestamp digits with up to three fraction digits and normalizes them to 18
		/// characters before parsing.
		/// </summary>
		public static bool TryParseModificationTime(string response, out DateTime? modificationTime)
		{
			modificationTime = null;
			// parse RFC3659 timestamp
			string param = GetResponseText(response);
			if (param.Length < 14) return false;
			if (param.Length > 18) return false;
			// A 15-character value is read as 14 digits plus one fraction digit, so a dot is
			// inserted after the 14th character and a final digit 5 becomes fraction 500 after
			// padding. If the value already contains a dot, it is rejected.
			if (param.Length == 15) 
			{
				if (param.IndexOf(".") >= 0) return false;
				param = param.Insert(14, ".");
			}
			if (param.Length == 14) 
			{
				param += ".0";
			}
			// A 14-digit value becomes ".0" and then ".000" here. A 16- or 17-character value is
			// padded with zeros, so ".5" becomes ".500".
			param = param.PadRight(18, '0');

			try
			{
				// Characters 15 to 17 become milliseconds. Non-numeric or out-of-range fields
				// throw inside this block, and the method reports false.
				modificationTime = new DateTime(
					int.Parse(param.Substring(0, 4)), int.Parse(param.Substring(4, 2)), int.Parse(param.Substring(6, 2)), 
					int.Parse(param.Substring(8, 2)), int.Parse(param.Substring(10, 2)), int.Parse(param.Substring(12, 2)),
					int.Parse(param.Substring(15, 3)));
				return true;
			} 
			catch
			{ 
				return false;
			}
		}

		/// <summary>
		/// Throwing form of TryParseModificationTime, named after MDTM.
		/// </summary>
		public static DateTime ParseModificationTime(string response)
		{
			DateTime? modificationTime;
			if (TryParseModificationTime(response, out modificationTime) == false)
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);

			return modificationTime.Value;
		}

		/// <summary>
		/// Extracts the fact line from a three-line "250-" MLST response.
		/// </summary>
		public static string ParseMlstResponse(string response)
		{
			// The whole reply is lowercased, so returned facts and names are lowercase too.
			response = response.Replace("\r", "").TrimEnd().ToLower();
			string[] responses = response.Split('\n');
			// Returns the first trimmed line that doesn't start with 250; in a typical reply that
			// is the indented fact line in the middle. A blank line throws.
			for (int i = 0; i < responses.Length; i++)
			{
				string result = responses[i].Trim();
				if (result.Length == 0)
					throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MLST"), FtpExceptionStatus.ServerProtocolViolation);

				// a line not starting with 250 is returned as is
				if (result.StartsWith("250", StringComparison.Ordinal) == false)
					return result;
			}

			// Reached only when every line starts with 250. A middle line of the form
			// "250-type=..." still yields its facts; any other shape yields an empty string.
			if (responses.Length == 3)
			{
				string data = responses[1].Trim();
				if (data.StartsWith("250-", StringComparison.Ordinal) == true && data.IndexOf("type=", StringComparison.Ordinal) >= 0)
					return data.Substring(4);
			}


			// an empty item
			return "";
		}

		/// <summary>
		/// Returns PORT or EPRT command for the given data connection endpoint.
		/// </summary>
		public static string FormatPortCommand(EndPoint endPoint, bool useExtended)
		{
			// Only IP endpoints can be written as PORT or EPRT arguments.
			IPEndPoint ipEndPoint = endPoint as IPEndPoint;
			if (ipEndPoint == null)
				throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);

			int port = ipEndPoint.Port;
			byte[] address = ipEndPoint.Address.GetAddressBytes();
			// IPv6 always uses EPRT with protocol 2, whatever useExtended says, after dropping any
			// "%" scope suffix and uppercasing hex digits. Any other non-4-byte address falls back
			// to PORT 0,0,0,0.
			if (address.Length != 4)
			{
				// IPv6

				if (ipEndPoint.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
				{
					string addr = ipEndPoint.Address.ToString();
					int ix = addr.IndexOf('%');
					if (ix >= 0)
						addr = addr.Substring(0, ix);
					return string.Format("EPRT |2|{0}|{1}|", addr.ToUpper(CultureInfo.InvariantCulture), port);
				}

				address = new byte[] { 0, 0, 0, 0 };
			}
			else if (useExtended == true)
			{
				// IPv4 with EPRT
				return string.Format("EPRT |1|{0}|{1}|", ipEndPoint.Address, port);
			}

			// The port is split into its high and low bytes, so port 5001 is sent as 19,137
			// (19*256+137).
			return string.Format("PORT {0},{1},{2},{3},{4},{5}", address[0], address[1], address[2], address[3], (port >> 8) & 255, port & 255);
		}

		/// <summary>
		/// Returns the data connection endpoint from the server's response to PASV or EPSV command.
		/// </summary>
		public static IPEndPoint ParseDataEndPoint(EndPoint serverEndPoint, string command, string response)
		{
			response = GetResponseText(response);

			// For PASV, the text is reduced to digits, dots and single spaces, with commas turned
			// into dots. Each space-separated part is then tried as six numbers.
			if (command == "PASV")
			{
				// remove eveything except numbers, points, commas, spaces
				string digits = "";
				for (int i = 0; i < response.Length; i++)
				{
					char ch = response[i];
					if (ch == ' ' && digits.Length == 0)
						continue;
					if ((ch == ' ') && digits[digits.Length - 1] == ' ')
						continue;

					if (ch >= '0' && ch <= '9')
						digits += ch;
					else if (ch == '.' || ch == ',')
						digits += '.';
					else if (ch == ' ') 
						digits += ' ';
				}

				digits = digits.Trim(new char[] { ' ', '.' });

				// the address may be in any of the space-separated parts
				foreach (string part in digits.Split(new char[] { ' ' }))
				{
					digits = part.Trim(new char[] { ' ', '.' });
					// 11 is the shortest six-number form (six single digits and five dots), and 23
					// is the longest (six three-digit numbers).
					if (digits.Length >= 11 && digits.Length <= 23)
					{
						string[] data = digits.Split(new char[] { '.' });
						// valid format contains 6 numbers
						if (data.Length == 6)
						{
							try
							{
								// The first number lands in the lowest byte, which is how
								// IPEndPoint's numeric constructor orders address bytes. The last
								// two numbers 19 and 137 give port 5001. A number above 255 makes
								// byte.Parse throw, and the next part is tried.
								uint ipAddress = (uint) (byte.Parse(data[0]) + (byte.Parse(data[1]) << 8) + (byte.Parse(data[2]) << 16)) + ((uint) byte.Parse(data[3]) << 24);
								int port = (byte.Parse(data[4]) << 8) + byte.Parse(data[5]);

								return new IPEndPoint(ipAddress, port);
							}
							catch { }
						}
					}
				}
			}
			else
			{
				// EPSV response - port is enclosed in "(|||port|)"
				int _start = response.LastIndexOf("|)", StringComparison.Ordinal);
				// Must contain '|)'
				if (_start >= 0)
				{
					// Find second '|' before
					int _start2 = response.LastIndexOf("||", _start, StringComparison.Ordinal);
					// In "(|||6446|)", _start is 8 at "|)" and the backward search finds "||" at
					// 2, so the port text is the 4 characters from index 4.
					if (_start2 >= 0)
					{
						// Get port between
						int _length = _start - _start2 - 2;
						if (_length > 0)
						{
							string _szport = response.Substring(_start2 + 2, _length);
							try
							{
								// ushort.Parse limits the port to 0 to 65535.
								int port = ushort.Parse(_szport);

								// Only the port comes from the reply. The address is the server's
								// control endpoint address, or IPAddress.None when that endpoint
								// isn't an IPEndPoint.
								IPEndPoint _RemoteEndPoint = serverEndPoint as IPEndPoint;
								if (_RemoteEndPoint == null)
									return new IPEndPoint(IPAddress.None, port);
								else
									return new IPEndPoint(_RemoteEndPoint.Address, port);
							}
							catch
							{
								// nothing to do here since exception will be thrown
							}
						}
					}
				}
			}

			// Every unparsed PASV or EPSV reply ends here, with the command named in the message.
			throw new FtpException(string.Format("Unable to parse server response to {0} command.", command), FtpExceptionStatus.ServerProtocolViolation);
		}
		
		/// <summary>
		/// Parses the argument as given, without GetResponseText, as a 32-bit hexadecimal value, so
		/// "FFFFFFFF" gives 4294967295.
		/// </summary>
		public static long ParseCrc(string response)
		{
			try
			{
				return Convert.ToUInt32(response, 16);
			}
			catch
			{
			}
			throw new FtpException(string.Format("Unable to parse server response to {0} command.", "XCRC"), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Reads a 331 description such as "Response to otp-md5 99 seed1" as algorithm MD5,
		/// sequence 99 and seed "seed1". Any other shape returns null and leaves the outputs at
		/// null and 0.
		/// </summary>
		public static string ParseOtpChallenge(FtpResponse response, out HashingAlgorithm hashAlgorithm, out int sequenceNumber)
		{
			hashAlgorithm = null;
			sequenceNumber = 0;

			// OTP challenge
			// 331 Response to otp-md5 366431 nano1234 ext

			string _otpPrefix = "Response to otp-";
			if (response.Code != 331 || response.Description.StartsWith(_otpPrefix, StringComparison.Ordinal) == false)
				return null;

			// The description is lowercased invariantly and split on single spaces, so consecutive
			// spaces produce empty parts.
			string[] _params = response.Description.Substring(_otpPrefix.Length).ToLower(CultureInfo.InvariantCulture).Split(' ');

			// check if received response is OTP response
			if (_params.Length < 3)
				return null;

			// 0 - hashAlgorithm
			switch (_params[0])
			{
				case "md4":
					hashAlgorithm = new HashingAlgorithm(HashingAlgorithmId.MD4);
					break;

				case "md5":
					hashAlgorithm = new HashingAlgorithm(HashingAlgorithmId.MD5);
					break;

				default:
					return null;
			}

			// 1 - sequenceNumber
			try
			{
				// The sequence must fit a 16-bit signed integer; larger or non-numeric values
				// return null.
				sequenceNumber = Convert.ToInt16(_params[1]);
			}
			catch
			{
				return null;
			}

			// 2 - seed
			return _params[2];
		}

		/// <summary>
		/// Removes, line by line, a leading code followed by "-" or a space, then leading spaces
		/// and trailing spaces, tabs or CR. For example, "250-a\r\n250 b" becomes "a\nb". A null
		/// Raw gives null.
		/// </summary>
		public static string GetDescription(FtpResponse response)
		{
			if (response.Raw == null)
				return null;

			string pattern = @"(?:^{0}(?:-{1}| )|^\x20*|[ \t\r]*$)";
			string expression = string.Format(CultureInfo.InvariantCulture, pattern, response.Code, "");
			Regex regex = new Regex(expression, RegexOptions.Multiline);

			// remove response codes, leading spaces and trailing whitespace
			string description = regex.Replace(response.Raw, "");
			return description;
		}


	}
}
