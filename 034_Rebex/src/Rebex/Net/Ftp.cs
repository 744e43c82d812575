/*
 * Parses and formats the text of FTP control-channel replies and commands, and holds small helpers
 * used around them. FtpResponseParser pulls typed values out of reply text: a file name, a quoted
 * path, a size, a modification time, MLST facts, a passive endpoint, a CRC and an OTP challenge.
 * FtpResponseParser also builds PORT and EPRT commands. Most parsers first reduce a reply to the
 * text of its last line through GetResponseText. They report a reply they cannot read as an
 * FtpException with ServerProtocolViolation status, or by returning null or false. OneTimePassword
 * derives a response key from a passphrase, a seed and a count, and ChecksumTypeHelper maps
 * between the two checksum enumerations.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;

using idwzl;

namespace Rebex.Net
{
    internal class AbortException : Exception
    {
        public AbortException()
        {
        }
    }
    internal class InnerExceptionWrapper : Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message and keeps that exception as InnerException. A
        /// null argument throws NullReferenceException when inner.Message is read.
        /// </summary>
        public InnerExceptionWrapper(Exception inner) : base(inner.Message, inner)
        {
        }
    }
    internal sealed class FtpWebRequestMethods
    {
        /// <summary>
        /// Each lookup runs once, when the class is first used. The empty Type array selects the
        /// parameterless overload, and GetMethod returns null if no such public method exists.
        /// </summary>
        public static readonly MethodInfo GetResponseMethod = typeof(FtpWebRequest).GetMethod("GetResponse", new Type[0]);

        public static readonly MethodInfo GetRequestStreamMethod = typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[0]);

        /// <summary>
        /// The private constructor means the class is used only through its static fields.
        /// </summary>
        private FtpWebRequestMethods()
        {
        }
    }
    internal class OneTimePassword
    {
        /// <summary>
        /// The seed bytes come first and the passphrase bytes follow, in one array. That array is
        /// hashed, and each round folds the hash to 8 bytes, which become the input of the next
        /// round. The final 8 bytes are returned as hex digits without separators.
        /// </summary>
        public static string ComputeKey(HashingAlgorithm algorithm, int count, string passphrase, string seed)
        {
            byte[] passphraseBytes = EncodingTools.Default.GetBytes(passphrase);
            byte[] seedBytes = EncodingTools.Default.GetBytes(buqhy.bnybe(seed));
            byte[] array = new byte[seedBytes.Length + passphraseBytes.Length];
            seedBytes.CopyTo(array, 0);
            passphraseBytes.CopyTo(array, seedBytes.Length);
            byte[] current = array;
            // The bound is inclusive, so the hash is computed count + 1 times; with count 0 the
            // concatenated input is hashed once.
            for (int i = 0; i <= count; i++)
            {
                byte[] hash = algorithm.ComputeHash(current);
                current = new byte[8];
                for (int j = 0; j < 8; j++)
                {
                    // Folds each hash to 8 bytes by XORing its first 8 bytes with the following 8.
                    // The hash must therefore be at least 16 bytes long.
                    current[j] = (byte)(hash[j] ^ hash[j + 8]);
                }
            }
            return buqhy.bnybe(BitConverter.ToString(current).Replace("-", ""));
        }
    }
    internal static class ChecksumTypeHelper
    {
        [Obsolete]
        public static void ValidateChecksumType(FtpChecksumType type, string paramName)
        {
            switch (type)
            {
                case FtpChecksumType.Crc:
                case FtpChecksumType.MD5:
                case FtpChecksumType.SHA1:
                    return;
                default:
                    // Only Crc, MD5 and SHA1 pass; any other value, including one outside the
                    // enum's defined range, throws.
                    throw zezvl.qwuoi(paramName, type, "Unsupported checksum type.");
            }
        }

        public static void EnsureSupported(ChecksumAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case ChecksumAlgorithm.SHA1:
                case ChecksumAlgorithm.MD5:
                case ChecksumAlgorithm.CRC32:
                    return;
            }
            // The exception reports an OperationFailure status, not an argument error, because the
            // algorithm was valid but cannot be used here.
            throw new FtpException("Checksum algorithm is not supported by the server.", FtpExceptionStatus.OperationFailure);
        }

        [Obsolete]
        public static ChecksumAlgorithm ToChecksumAlgorithm(FtpChecksumType type)
        {
            switch (type)
            {
                case FtpChecksumType.Crc:
                    return ChecksumAlgorithm.CRC32;
                case FtpChecksumType.MD5:
                    return ChecksumAlgorithm.MD5;
                case FtpChecksumType.SHA1:
                    return ChecksumAlgorithm.SHA1;
                default:
                    throw zezvl.qwuoi("type", type, "Argument is out of range of valid values.");
            }
        }

        [Obsolete]
        public static FtpChecksumType ToChecksumType(ChecksumAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case ChecksumAlgorithm.CRC32:
                    return FtpChecksumType.Crc;
                case ChecksumAlgorithm.MD5:
                    return FtpChecksumType.MD5;
                // Every value other than CRC32 and MD5 maps to SHA1, so this conversion never
                // throws.
                default:
                    return FtpChecksumType.SHA1;
            }
        }
    }
    internal sealed class FtpResponseParser
    {
        private FtpResponseParser() {}

        /// <summary>
        /// Tries several reply shapes in turn and returns the first name it finds. The first shape
        /// is a description starting with "FILE:". The second is a raw reply starting with
        /// "150-FILE: ", read up to its first carriage return. The third is the text after the last
        /// " for " in the description. The fourth is the text after the last space.
        /// </summary>
        public static string GetUniqueFileName(FtpResponse response)
        {
            int num;
            string description = response.Description;
            if (description.StartsWith("FILE:", StringComparison.Ordinal))
            {
                return description.Substring(5).Trim();
            }
            string text = "150-FILE: ";
            string raw = response.Raw;
            if (raw.StartsWith(text, StringComparison.Ordinal))
            {
                int length = text.Length;
                num = raw.IndexOf('\r', length);
                if (num > length)
                {
                    return raw.Substring(length, num - length);
                }
            }
            // For a description ending "data connection for abc.txt." the index moves past " for
            // ", and the later trim of dots and spaces yields "abc.txt".
            num = description.LastIndexOf(" for ", StringComparison.Ordinal);
            if (num > 0)
            {
                num += 5;
            }
            else
            {
                // A description ending with this phrase names no file, so null is returned instead
                // of a name being guessed from the last word.
                if (description.EndsWith("Transfer starting.", StringComparison.Ordinal))
                {
                    return null;
                }
                num = description.LastIndexOf(' ');
                if (num > 0)
                {
                    num++;
                }
            }
            if (num > 0)
            {
                return description.Substring(num).Trim(new char[]
                {
                    '.',
                    ' '
                });
            }
            // This is reached only when the description has no space after position 0 at all.
            throw new FtpException(buqhy.hzwmp("Unable to parse server response to {0} command.", "STOU"), FtpExceptionStatus.ServerProtocolViolation);
        }
        public static string ParseQuotedPath(string response, idqbk serverType)
        {
            string text;
            return FtpResponseParser.ParseQuotedPath(response, serverType, out text);
        }
        /// <summary>
        /// Takes the text between the first and the last double quote and collapses each doubled
        /// quote to a single one. So the reply text "/a ""b"" c" created gives /a "b" c, and
        /// remainder is set to " created". With fewer than two quotes it returns null, except in
        /// the case below.
        /// </summary>
        public static string ParseQuotedPath(string response, idqbk serverType, out string remainder)
        {
            remainder = string.Empty;
            response = FtpResponseParser.GetResponseText(response);
            if (response.Length < 2)
            {
                return null;
            }
            int num = response.IndexOf('"');
            int num2 = response.LastIndexOf('"');
            if (num2 <= num)
            {
                // This handles a reply with no quotes at all, and only for that one server type.
                // Such a reply ending in " is current directory." is read as the path before that
                // suffix.
                if (num < 0 && num2 < 0 && serverType == idqbk.itsjf)
                {
                    string text = " is current directory.";
                    if (response.EndsWith(text, StringComparison.Ordinal))
                    {
                        return response.Substring(0, response.Length - text.Length);
                    }
                }
                return null;
            }
            if (num2 + 1 < response.Length)
            {
                remainder = response.Substring(num2 + 1);
            }
            string text2 = response.Substring(num + 1, num2 - num - 1);
            text2 = text2.Replace("\"\"", "\"");
            return text2;
        }
        /// <summary>
        /// Returns the last line of a reply without its code and separator. For "213 1234\r\n" the
        /// last '\n' is at 9, and no earlier '\n' exists. So the start is -1 + 5 = 4, and "1234\r"
        /// is trimmed to "1234".
        /// </summary>
        public static string GetResponseText(string response)
        {
            int num = response.LastIndexOf('\n');
            if (num < 4)
            {
                throw new FtpException(buqhy.hzwmp("Invalid FTP response ({0}).", "C"), FtpExceptionStatus.ServerProtocolViolation);
            }
            // The + 5 skips a preceding '\n' plus four characters of code and separator. When
            // there is no earlier '\n', the same sum gives 4, the start of a single-line reply's
            // text.
            int num2 = response.LastIndexOf('\n', num - 1) + 5;
            if (num <= num2)
            {
                throw new FtpException(buqhy.hzwmp("Invalid FTP response ({0}).", "D"), FtpExceptionStatus.ServerProtocolViolation);
            }
            return response.Substring(num2, num - num2).Trim().Replace("\r", "");
        }
        /// <summary>
        /// Strips trailing dots and a trailing "bytes" word before parsing. So "213 1024 bytes."
        /// gives 1024.
        /// </summary>
        public static long ParseSize(string response)
        {
            string text;
            long result;
            try
            {
                text = FtpResponseParser.GetResponseText(response).TrimEnd(new char[]
				{
					'.'
				});
                if (text.EndsWith("bytes", StringComparison.Ordinal))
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
                // The catch covers every failure in the block, including an FtpException thrown by
                // GetResponseText. Each one is reported as a SIZE parse error.
                throw new FtpException(buqhy.hzwmp("Unable to parse server response to {0} command.", "SIZE"), FtpExceptionStatus.ServerProtocolViolation);
            }
            return result;
        }
        /// <summary>
        /// Accepts a 14-digit timestamp with an optional fraction of up to three digits, 14 to 18
        /// characters in all. Exceptions from GetResponseText are outside the try and still
        /// propagate.
        /// </summary>
        public static bool TryParseModificationTime(string response, out DateTime? time)
        {
            time = null;
            string text = FtpResponseParser.GetResponseText(response);
            if (text.Length < 14)
            {
                return false;
            }
            if (text.Length > 18)
            {
                return false;
            }
            // Fifteen characters without a dot are read as 14 digits plus one fraction digit. A
            // dot is inserted before that digit, so it counts as tenths of a second.
            if (text.Length == 15)
            {
                if (text.IndexOf(".", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
                text = text.Insert(14, ".");
            }
            if (text.Length == 14)
            {
                text += ".0";
            }
            // Padding makes the fraction exactly three digits. So ".5" becomes ".500", 500
            // milliseconds, and a bare 14-digit stamp gets ".000".
            text = text.PadRight(18, '0');
            try
            {
                // Offsets 0, 4, 6, 8, 10 and 12 hold year, month, day, hour, minute and second,
                // and offset 15 holds the milliseconds. Offset 14 is the dot and is skipped.
                time = new DateTime?(new DateTime(int.Parse(text.Substring(0, 4)), int.Parse(text.Substring(4, 2)), int.Parse(text.Substring(6, 2)), int.Parse(text.Substring(8, 2)), int.Parse(text.Substring(10, 2)), int.Parse(text.Substring(12, 2)), int.Parse(text.Substring(15, 3))));
                return true;
            }
            catch
            {
            }
            // Any non-numeric field or out-of-range date part lands here through the empty catch.
            return false;
        }
        public static DateTime ParseModificationTime(string response)
        {
            DateTime? dateTime;
            if (!FtpResponseParser.TryParseModificationTime(response, out dateTime))
            {
                throw new FtpException(buqhy.hzwmp("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
            }
            return dateTime.Value;
        }
        /// <summary>
        /// Returns the first line that does not begin with "250", which in an MLST reply is the
        /// facts line. For example, in "250-Listing\r\n type=file;size=1; a\r\n250 End" that is
        /// "type=file;size=1; a". Any blank line throws.
        /// </summary>
        public static string ParseMlstFacts(string response)
        {
            response = buqhy.bnybe(response.Replace("\r", "").TrimEnd(new char[0]));
            string[] array = response.Split(new char[]
			{
				'\n'
			});
            for (int i = 0; i < array.Length; i++)
            {
                string text = array[i].Trim();
                if (text.Length == 0)
                {
                    throw new FtpException(buqhy.hzwmp("Unable to parse server response to {0} command.", "MLST"), FtpExceptionStatus.ServerProtocolViolation);
                }
                if (!text.StartsWith("250", StringComparison.Ordinal))
                {
                    return text;
                }
            }
            // This is for replies where every line begins with 250. When there are exactly three
            // lines, a middle line that carries the facts after "250-" is still accepted.
            if (array.Length == 3)
            {
                string text2 = array[1].Trim();
                if (text2.StartsWith("250-", StringComparison.Ordinal))
                {
                    if (text2.IndexOf("type=", StringComparison.Ordinal) >= 0)
                    {
                        return text2.Substring(4);
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// IPv4 gives PORT, or EPRT with family 1 when useExtended is set. IPv6 always gives EPRT
        /// with family 2, whatever useExtended says. Any other address length falls back to PORT
        /// with a 0,0,0,0 address.
        /// </summary>
        public static string FormatPortCommand(EndPoint localEndPoint, bool useExtended)
        {
            IPEndPoint iPEndPoint = localEndPoint as IPEndPoint;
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
                    // Drops a scope suffix after '%' from the IPv6 text before it is put into the
                    // command.
                    int num = text.IndexOf('%');
                    if (num >= 0)
                    {
                        text = text.Substring(0, num);
                    }
                    return buqhy.nltqp("EPRT |2|{0}|{1}|", buqhy.lywvr(text), port);
                }
                addressBytes = new byte[4];
            }
            else if (useExtended)
            {
                return buqhy.nltqp("EPRT |1|{0}|{1}|", iPEndPoint.Address, port);
            }
            // The port is split into its high and low bytes. Port 5001 is sent as 19,137, because
            // 19 × 256 + 137 = 5001.
            return buqhy.iywkt("PORT {0},{1},{2},{3},{4},{5}",
                new object[]
				{
					addressBytes[0],
					addressBytes[1],
					addressBytes[2],
					addressBytes[3],
					port >> 8 & 255,
					port & 255
				});
        }
        /// <summary>
        /// For PASV, it scans the reply for six comma- or dot-separated numbers h1..h4,p1,p2, and
        /// the port is p1 × 256 + p2. For any other command, it reads the port between "||" and
        /// "|)" and pairs it with the control connection's address.
        /// </summary>
        public static IPEndPoint ParsePassiveEndPoint(EndPoint controlEndPoint, string command, string response)
        {
            string text = FtpResponseParser.GetResponseText(response);
            if (command == "PASV")
            {
                string text2 = "";
                for (int i = 0; i < text.Length; i++)
                {
                    char c = text[i];
                    // Builds a string that keeps only digits, dots and single spaces, with commas
                    // turned into dots. A space is kept only after a non-space character, so
                    // letters and brackets vanish and runs of spaces collapse.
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
                text = text2.Trim(new char[]
                {
                    ' ',
                    '.'
                });
                string[] array = text.Split(new char[]
				{
					' '
				});
                for (int i = 0; i < array.Length; i++)
                {
                    text = array[i].Trim(new char[]
                    {
                        ' ',
                        '.'
                    });
                    // Eleven characters is six one-digit numbers with five dots, and 23 is six
                    // three-digit numbers with five dots. Tokens outside this range cannot be an
                    // address and port.
                    if (text.Length >= 11 && text.Length <= 23)
                    {
                        string[] array2 = text.Split(new char[]
						{
							'.'
						});
                        if (array2.Length == 6)
                        {
                            try
                            {
                                // The first number is placed in the lowest byte. A number above
                                // 255 makes byte.Parse throw, and that token is skipped for the
                                // next one.
                                uint address = ((uint)byte.Parse(array2[0]) + ((uint)byte.Parse(array2[1]) << 8) + ((uint)byte.Parse(array2[2]) << 16) + ((uint)byte.Parse(array2[3]) << 24));
                                int port = (byte.Parse(array2[4]) << 8) + byte.Parse(array2[5]);
                                return new IPEndPoint((long)address, port);
                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            else
            {
                // For "(|||6446|)", "|)" is at 8 and the last "||" at or before it starts at 2.
                // That gives a length of 8 - 2 - 2 = 4 and the port "6446".
                int num = text.LastIndexOf("|)", StringComparison.Ordinal);
                if (num >= 0)
                {
                    int num2 = text.LastIndexOf("||", num, StringComparison.Ordinal);
                    if (num2 >= 0)
                    {
                        int num3 = num - num2 - 2;
                        if (num3 > 0)
                        {
                            string s = text.Substring(num2 + 2, num3);
                            try
                            {
                                int port2 = (int)ushort.Parse(s);
                                // A control endpoint that is not an IPEndPoint yields
                                // IPAddress.None as the host. The port range is limited to 0–65535
                                // by the ushort parse.
                                IPEndPoint ipEndPoint = controlEndPoint as IPEndPoint;
                                if (ipEndPoint == null)
                                {
                                    return new IPEndPoint(IPAddress.None, port2);
                                }
                                return new IPEndPoint(ipEndPoint.Address, port2);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            throw new FtpException(buqhy.hzwmp("Unable to parse server response to {0} command.", command), FtpExceptionStatus.ServerProtocolViolation);
        }
        /// <summary>
        /// Reads up to eight hex digits as an unsigned 32-bit value and widens it to long. So
        /// "FFFFFFFF" gives 4294967295 rather than -1.
        /// </summary>
        public static long ParseCrc(string value)
        {
            long result;
            try
            {
                result = Convert.ToUInt32(value, 16);
            }
            catch
            {
                throw new FtpException(buqhy.hzwmp("Unable to parse server response to {0} command.", "XCRC"), FtpExceptionStatus.ServerProtocolViolation);
            }
            return result;
        }
        /// <summary>
        /// Accepts only a 331 reply whose description starts with "Response to otp-". After that
        /// prefix come, separated by spaces, the algorithm name (md4 or md5), the sequence number
        /// and the seed, and the seed is returned. On null, check only the return value: algorithm
        /// may already be set when the sequence number fails to parse.
        /// </summary>
        public static string ParseOtpChallenge(FtpResponse response, out HashingAlgorithm algorithm, out int sequence)
        {
            algorithm = null;
            sequence = 0;
            string text = "Response to otp-";
            if (response.Code != 331 || !response.Description.StartsWith(text, StringComparison.Ordinal))
            {
                return null;
            }
            string text2 = buqhy.bnybe(response.Description.Substring(text.Length));
            string[] array = text2.Split(new char[]
			{
				' '
			});
            if (array.Length < 3)
            {
                return null;
            }
            switch (array[0])
            {
                case "md4":
                    algorithm = new HashingAlgorithm(HashingAlgorithmId.MD4, true);
                    break;
                case "md5":
                    algorithm = new HashingAlgorithm(HashingAlgorithmId.MD5, true);
                    break;
                default:
                    return null;
            }
            try
            {
                // The value must fit a 16-bit signed integer, so a sequence above 32767 makes the
                // challenge unreadable and null is returned.
                sequence = Convert.ToInt16(array[1]);
            }
            catch
            {
                return null;
            }
            return array[2];
        }
        /// <summary>
        /// Removes, line by line, the reply code that starts the line together with its following
        /// "-" or space. It also removes leading spaces and trailing spaces, tabs and carriage
        /// returns. The line breaks themselves stay.
        /// </summary>
        public static string StripResponseCodes(FtpResponse response)
        {
            if (response.Raw == null)
            {
                return null;
            }
            // The pattern is built from this reply's own code, so a line starting with a different
            // code keeps its prefix.
            string pattern = buqhy.nltqp("(?:^{0}(?:-{1}| )|^\\x20*|[ \t\r]*$)", response.Code, "");
            Regex regex = new Regex(pattern, RegexOptions.Multiline);
            string result = regex.Replace(response.Raw, "");
            return result;
        }
    }
}
