/*
 * Static helpers that turn raw FTP reply text into values: file names, quoted paths, sizes,
 * timestamps, passive endpoints, CRCs, OTP challenges and multi-line reply bodies; one helper
 * builds the PORT/EPRT command. Several of the parsers first call ExtractResponseText, which drops
 * the first four characters and everything from the first line break. Parse failures surface as
 * FtpException with ServerProtocolViolation. The class holds no state and cannot be instantiated.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Security.Cryptography;
using System.IO;

using Rebex.Security;

namespace Ftp.Internal
{
	using Rebex.Net;

	/// <summary>
	/// FTP resposne parsing utilities.
	/// </summary>
	internal sealed class ResponseParser
	{
		// no instances

		private ResponseParser()
		{
		}

		#region simple response parsing

		/// <summary>
		/// Gets the file name from STOU command response.
		/// </summary>
		public static string ParseFileName(string response)
		{
			// Replies carrying a "FILE:" prefix yield the rest of the text directly.
			if (response.StartsWith("FILE:")) return response.Substring(5).Trim();

			// The name is taken after the last " for ", else after the last space. For example,
			// "...data connection for a.txt." gives "a.txt" once the dots and spaces are trimmed.
			// If neither is found past index 0, p stays at or below 0 and the method throws.
			int p = response.LastIndexOf(" for ");
			if (p > 0) {
				p += 5;
			} else {
				p = response.LastIndexOf(" ");
				if (p > 0) p++;
			}
			if (p > 0) {
				string res = response.Substring(p);
				return res.Trim('.', ' ');
			}

			throw new FtpException(string.Format("Unable to parse server response to {0} command.", "STOU"), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Gets the current path from FtpResponse.
		/// </summary>
		public static string ParseQuotedText(string response)
		{
			response = ExtractResponseText(response);
			if (response.Length < 2) return null;

			// The text between the first and last double quote is taken. With fewer than two
			// quotes b <= a, so null is returned. For example, "/x ""y""" becomes /x "y" after the
			// doubled quotes are collapsed.
			int a = response.IndexOf('"');
			int b = response.LastIndexOf('"');
			if (b <= a) return null;
			string res = response.Substring(a + 1, b - a - 1);

			// unescape "" by "
			res = res.Replace("\"\"", "\"");

			return res;
		}

		/// <summary>
		/// Gets the 'real' response text (after stripping the response code and extra characters).
		/// </summary>
		public static string ExtractResponseText(string response)
		{
			string res = response;
			int p = res.IndexOfAny(new char[]{'\n', '\r'});
			if (p < 0) throw new FtpException(string.Format("Invalid FTP response ({0}).", "C"), FtpExceptionStatus.ServerProtocolViolation);
			// Skips the three-digit code and its separator. For example, "213 1024\r\n" gives
			// "1024".
			return response.Substring(4, p - 4).Trim();
		}

		/// <summary>
		/// Gets the size from SIZE command response.
		/// </summary>
		public static long ParseSize(string response)
		{
			try {
				// Any failure, including the one thrown by ExtractResponseText, is rethrown as a
				// SIZE parse error.
				return long.Parse(ExtractResponseText(response));
			} catch {
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "SIZE"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Gets the last file change time from MDTM command response.
		/// </summary>
		public static DateTime ParseModifiedTime(string response)
		{
			string text = ExtractResponseText(response);
			// The accepted lengths are 14 (no fraction), 16, 17 and 18 (a separator plus one to
			// three fraction digits). At 15 there is a separator with no digits, so it is
			// rejected.
			if (text.Length < 14) throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			if (text.Length > 18) throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			if (text.Length == 15) throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			if (text.Length == 14) text += ".0";
			// Padding makes the fraction a full three digits, so a 16-character ".5" becomes
			// ".500" (500 ms). Character 14 is skipped and never checked.
			text = text.PadRight(18, '0');

			try {
				int year =		int.Parse(text.Substring(0, 4));
				int month =		int.Parse(text.Substring(4, 2));
				int day =		int.Parse(text.Substring(6, 2));
				int hour =		int.Parse(text.Substring(8, 2));
				int minute =	int.Parse(text.Substring(10, 2));
				int second =	int.Parse(text.Substring(12, 2));
				int millisecond =	int.Parse(text.Substring(15, 3));
				return new DateTime(year, month, day, hour, minute, second, millisecond);
			} catch {
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Gets the problematic part of response to MLST command.
		/// </summary>
		public static string ParseMlstResponse(string response)
		{
			response = response.Replace("\r", "");
			// The reply is lowercased, and the first trimmed line not starting with 250 is
			// returned. A trailing line break yields an empty last line, which is returned when
			// all earlier lines start with 250.
			string[] lines = response.ToLower().Split('\n');
			foreach (string line in lines) {
				string s = line.Trim();
				if (!s.StartsWith("250")) return s;
			}
			throw new FtpException(string.Format("Unable to parse server response to {0} command.", "MLST"), FtpExceptionStatus.ServerProtocolViolation);
		}
		#endregion

		#region PORT/PASV helpers

		public static string BuildPortCommand(EndPoint localEndPoint)
		{
			IPEndPoint localEP = (localEndPoint as IPEndPoint);
			if (localEP == null) {
				throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);
			}
			int port = localEP.Port;
			byte[] addr = localEP.Address.GetAddressBytes();
			// Addresses that are not IPv4 either become an EPRT command (protocol 2) when they are
			// IPv6, or fall back to four zero bytes.
			if (addr.Length != 4) {
				if (localEP.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6) {
					// get IPv6 address string
					string tmp = localEP.Address.ToString();

					// remove the '%nn' suffix if exists (proper scope ids not yet supported)
					int p = tmp.IndexOf('%');
					if (p >= 0) tmp = tmp.Substring(0, p);

					// return the EPRT command with IPv6 address (sharing it with external world is the right thing to do here)
					return string.Format("EPRT |2|{0}|{1}|", tmp.ToUpper(CultureInfo.InvariantCulture), port);

				} else {

					// valid address not found - fallback to 0.0.0.0
					addr = new byte[4];
				}
			}

			// return the classic PORT command
			string cmd = "PORT {0},{1},{2},{3},{4},{5}";
			// The port is sent as high and low byte. For example, 5001 gives 19,137, since
			// 19*256+137 = 5001.
			return string.Format(cmd, addr[0], addr[1], addr[2], addr[3], (port >> 8) & 0xff, port & 0xff);
		}

		/// <summary>
		/// Gets the EndPoint from the 'PASV' or 'EPSV' response.
		/// </summary>
		public static IPEndPoint ParsePassiveEndPoint(EndPoint localEndPoint, string cmd, string response)
		{
			string text = ExtractResponseText(response);

			if (cmd == "PASV") {
				// The loop keeps digits, maps '.' and ',' to '.', and keeps single spaces. Words
				// and parentheses vanish, so "Mode (a,b,c,d,19,137)" leaves one dotted token of
				// six numbers.
				string tmp = "";
				for (int i = 0; i < text.Length; i++) {
					char c = text[i];
					if (c == ' ' && (tmp.Length == 0 || tmp[tmp.Length-1] == ' ')) continue;
					if (c >= '0' && c <= '9') tmp += c;
					else if (c == '.' || c == ',') tmp += '.';
					else if (c == ' ') tmp += ' ';
				}
				text = tmp.Trim(' ', '.');

				foreach(string sp in text.Split(' ')) {
					tmp = sp.Trim(' ', '.');
					// Six numbers of one to three digits plus five dots give 11 to 23 characters.
					if (tmp.Length < (5*2+1) || tmp.Length > (5*4+3)) continue;
					string[] items = tmp.Split('.');
					if (items.Length != 5+1) continue;

					try {
						// The first octet goes in the lowest byte because IPEndPoint's long
						// constructor reads the address that way. byte.Parse rejects values over
						// 255, and the loop then tries the next token.
						uint host =
							(uint)byte.Parse(items[0]) +
							((uint)byte.Parse(items[1]) << 8) +
							((uint)byte.Parse(items[2]) << 16) +
							((uint)byte.Parse(items[3]) << 24);
						int port = 
							(byte.Parse(items[4]) << 8) +
							byte.Parse(items[5]);
						return new IPEndPoint(host, port);
					} catch { continue; }
				}
			} else {
				// EPSV
				int p = text.LastIndexOf("|)");
				if (p >= 0) {
					int s = text.LastIndexOf("||", p);
					if (s >= 0) {
						int len = p-s-2;
						if (len > 0) {
							string tmp = text.Substring(s + 2, len);
							// The empty catch also swallows the non-TCP exception, so every
							// failure here ends in the generic parse error below.
							try {
								int port = ushort.Parse(tmp);
								IPEndPoint localEP = (localEndPoint as IPEndPoint);
								if (localEP == null) {
									throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);
								}
								return new IPEndPoint(localEP.Address, port);
							} catch {}
						}
					}
				}
			}

			throw new FtpException(string.Format("Unable to parse server response to {0} command.", cmd), FtpExceptionStatus.ServerProtocolViolation);
		}

		#endregion


		#region XCRC parsing
		/// <summary>
		/// Gets CRC32 from XCRC response.
		/// </summary>
		public static long ParseCrc(string response)
		{
			try {
				// The whole string must be hexadecimal that fits in 32 bits.
				return Convert.ToUInt32(response, 16);
			} catch {
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "XCRC"), FtpExceptionStatus.ServerProtocolViolation);
			}
		}
		#endregion

		#region OTP parsing
		/// <summary>
		/// Parses FTP response to the USER command and returns hash algorithm, seed and sequence number.
		/// </summary>
		public static string ParseOtpChallenge(FtpResponse response, out HashAlgorithm algorithm, out int sequence)
		{
			algorithm = null;
			sequence = 0;

			// OTP available only on Win32 platform
			if (Environment.OSVersion.Platform > PlatformID.WinCE) return null;

			// parse server response
			const string prefix = "Response to otp-";
			if (response.Code != 331 || !response.Description.StartsWith(prefix)) return null;
			// For example, "Response to otp-md5 499 ab12" gives MD5, sequence 499 and seed "ab12".
			// A sequence above 32767 fails ToInt16 and yields null.
			string[] p = response.Description.Substring(prefix.Length).ToLower(CultureInfo.InvariantCulture).Split(' ');
			if (p.Length < 3) return null;

			switch (p[0])
			{
				case "md4": algorithm = Cryptography.Md4Hash.Create(); break;
				case "md5": algorithm = MD5.Create(); break;
				default: return null;
			}
			try { sequence = System.Convert.ToInt16(p[1]); } catch { return null; }

			return p[2];
		}
		#endregion

		#region MLSD/MLST parsing

		public static string StripResponseCodes(FtpResponse response)
		{
			if (response.Raw == null) return null;

			CultureInfo invariantCulture = CultureInfo.InvariantCulture;
			// On each line, the pattern removes a leading code followed by '-' or a space, or else
			// leading spaces, plus trailing spaces, tabs and CR. Multiline mode makes ^ and $ act
			// per line.
			string trimRegex = "(?:^{0}(?:-{1}| )|^\\x20*|[ \t\r]*$)";
			string regex = string.Format(invariantCulture, trimRegex, response.Code, "");

			Regex re = new Regex(
				regex,
				RegexOptions.Multiline
			);

			return re.Replace(response.Raw, "");
		}
		#endregion
	}
}
