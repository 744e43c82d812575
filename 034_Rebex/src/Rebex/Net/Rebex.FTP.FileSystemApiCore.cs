using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
    // server response parsers
    internal sealed class FileSystemApiCore
    {
        private FileSystemApiCore() { }

        /// <summary>
        /// Returns null when the reply ends with "Transfer starting." but gives no name; it throws
        /// when no name can be located at all.
        /// </summary>
        static internal string _FileNameFromSTOU(string result)
        {
            // some servers respond with the file name only:
            //      FILE: name
            if (result.StartsWith("FILE:", StringComparison.Ordinal)) {
                return result.Substring(5).Trim();
            }

            // typical success response:
            //      150 FILE: 1234567890123456789012345678901 for 230.Transfer starting.

            // but what if is same as unique prefix?
            //      150 FILE: X X for X.Transfer starting.

            // WS_FTP response (on FEAT):
            //      150 Opening ASCII mode data connection for 12345678901234567890123456.

            // so, we will find last " for "
            const string infix = " for ";

            // The last " for " is used so that a file name containing " for " is still kept whole.
            int i = result.LastIndexOf(infix, StringComparison.Ordinal);
            if (i <= 0) {

                if (result.EndsWith("Transfer starting.", StringComparison.Ordinal)) {
                    return null;
                }
                else {
                    // try to find last string of length >0 without any white chars
                    i = result.LastIndexOf(' ');
                    if (i > 0) {
                        i++;
                    }
                }
            }
            else {
                i += infix.Length;
            }
            if (i > 0) {
                return result.Substring(i).Trim('.', ' '); // tailing '.' removal for WS_FTP response
            }
            throw new FtpException(String.Format("Unable to parse server response to {0} command.", "STOU"), FtpExceptionStatus.ServerProtocolViolation);
        }

        static internal string _PathFromPWD(string result) {
            string requestString;
            return _PathFromPWD(result, out requestString);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        static internal string _PathFromPWD(string result, out string requestString) {
            requestString = string.Empty;

            // Only the final line's text is used, e.g. "\"/a\"\"b\" is cwd" gives /a"b with the
            // request string " is cwd".
            result = _ValueFromStatusCommand(result);
            if (result.Length < 2) {
                return null;
            }
            // find the path bound with quotes, the rest follows it
            int start1 = result.IndexOf('\"');
            int start2 = result.LastIndexOf('\"');
            // At least two quotes are required, otherwise null; doubled quotes inside the path
            // stand for one quote.
            if (start2 <= start1) {
                return null;
            }
            if (start2 + 1 < result.Length) {
                requestString = result.Substring(start2 + 1);
            }

            string fileName = result.Substring(start1 + 1, start2 - start1 - 1);
            fileName = fileName.Replace("\"\"", "\"");
            return fileName;
        }

        static internal string _ValueFromStatusCommand(string result)
        {
            // WU-FTPD, ProFTPD, Serv-U
            // 2xx- .....
            // 2xx
            // WS-FTP, BulletProof
            // 2xx-
            // 2xx- .....
            // 2xx
            // serv-u
            // 2xx-Status:normal.. or
            // 2xx Foo foo foo .... or
            // 2xx-Options:-1..
            // 2xx Applied.
            // War FTPD
            // 211-end

            int i = result.LastIndexOf('\n');
            if (i < 4) {
                throw new FtpException(String.Format("Invalid FTP response ({0}).", "C"), FtpExceptionStatus.ServerProtocolViolation);
            }

            // For "213 1234\r\n", i=8 and the previous LF is -1, so responseStart = 4 and the
            // result is "1234".
            int responseStart = result.LastIndexOf('\n', i - 1) + 5;
            if (i <= responseStart) {
                throw new FtpException(String.Format("Invalid FTP response ({0}).", "D"), FtpExceptionStatus.ServerProtocolViolation);
            }

            result = result.Substring(responseStart, i - responseStart);
            return result.Trim().Replace("\r", "");
        }

        static internal long _SizeFromSIZE(string result)
        {
            // 213 nnnn\r\n
            // "nnn" is a decimal integer representing a file size in bytes. This
            // single, fixed, uniquely defined standard representation (unlike
            // the ascii data type described above) is necessary so that the receiver
            // of a size response may reliably predict the amount of buffer space
            // required to store the size in decimal format.
            // Threfore we take substring. it cannot be empty.

            try {
                result = _ValueFromStatusCommand(result);

                // some servers are returning size in format "123 bytes."
                result = result.TrimEnd('.');
                // For "123 bytes." the dot is trimmed, then " bytes" is removed, and "123" is
                // parsed.
                if (result.EndsWith("bytes"))
                    result = result.Substring(0, result.Length - 5).TrimEnd(' ');

                return long.Parse(result);
            }
            catch {
                throw new FtpException(String.Format("Unable to parse server response to {0} command.", "SIZE"), FtpExceptionStatus.ServerProtocolViolation);
            }
        }

        static internal bool _TryTimeFromMDTMRestricted(string result, out DateTime? time)
        {
            time = null;
            result = _ValueFromStatusCommand(result);

            // minimal: YYYYMMDDhhmmss
            // maximal: YYYYMMDDhhmmss.mmm (occurs)

            if (result.Length < 14)
            {
                return false;
            }

            // Lengths 14 to 18 are accepted: 14 is seconds only, 15 to 18 include a dot and 1 to 3
            // fraction digits.
            if (result.Length > 18) // but says 17 in RFC, optional ms in 1/10s per RFC
            {
                return false;
            }

            // At length 15 with no dot, the 15th digit is taken as tenths, e.g. "201501020304051"
            // becomes "20150102030405.1".
            if (result.Length == 15)   // if response does not contain milliseconds
            {
                if (result.IndexOf(".") >= 0) return false;
                result = result.Insert(14, ".");
            }

            if (result.Length == 14)
            {
                result += ".0";
            }

            // pad the milliseconds to three digits
            // so we get: 20050320021154.000 = 18 chars
            result = result.PadRight(18, '0');

            try
            {
                // The DateTime is created with Kind Unspecified, and invalid fields land in the
                // catch, which returns false.
                time = new DateTime(
                    int.Parse(result.Substring(0, 4)),      // year
                    int.Parse(result.Substring(4, 2)),      // month
                    int.Parse(result.Substring(6, 2)),      // day
                    int.Parse(result.Substring(8, 2)),      // hour
                    int.Parse(result.Substring(10, 2)),     // minute
                    int.Parse(result.Substring(12, 2)),     // second
                    int.Parse(result.Substring(15, 3)));
                // millisecond
            }
            catch
            {
                return false;
            }

            return true;
        }

        static internal DateTime _TimeFromMDTM(string result)
        {
            DateTime? dt;

            if (!_TryTimeFromMDTMRestricted(result, out dt)) {

                throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MDTM"), FtpExceptionStatus.ServerProtocolViolation);
            }
            return dt.Value;
        }

        /// <summary>
        /// Returns the first line that does not start with 250 (the fact line), lowercased; an
        /// empty line inside the reply is rejected.
        /// </summary>
        static internal string _TypeFromMLST(string result) {
            result = result.Replace("\r", "").TrimEnd().ToLower();

            // the server is not supposed to return informational responses
            foreach (string responseLine in result.Split('\n')) {
                string line = responseLine.Trim();
                if (line.Length == 0) {
                    throw new FtpException(String.Format("Unable to parse server response to {0} command.", "MLST"), FtpExceptionStatus.ServerProtocolViolation);
                }
                if (!line.StartsWith("250", StringComparison.Ordinal)) {
                    return line;
                }
            }

            if (result.Split('\n').Length == 3) {
                string line = result.Split('\n')[1].Trim();

                if (line.StartsWith("250-", StringComparison.Ordinal)) {
                    if (line.IndexOf("type=", StringComparison.Ordinal) >= 0) {
                        return line.Substring(4);
                    }
                }
            }

            return "";
        }

        static internal string _PortString(System.Net.EndPoint endpoint, bool eprt)
        {
            // assert: endpoint can receive data
            System.Net.IPEndPoint ipEndPoint = endpoint as System.Net.IPEndPoint;
            if (ipEndPoint == null)
            {
                throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.", FtpExceptionStatus.OperationFailure);
            }

            int port = ipEndPoint.Port;
            byte[] IpBytes = ipEndPoint.Address.GetAddressBytes();
            // IPv6 always gets EPRT regardless of the flag; any other non-IPv4 address falls
            // through to PORT 0,0,0,0.
            if (IpBytes.Length != 4)
            {
                if (ipEndPoint.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                {
                    string v6address = ipEndPoint.Address.ToString();
                    // The scope suffix after '%' is removed so the address text fits the EPRT
                    // format.
                    int scopeDelimiter = v6address.IndexOf('%');
                    if (scopeDelimiter >= 0) {
                        v6address = v6address.Substring(0, scopeDelimiter);
                    }

                    return string.Format("EPRT |2|{0}|{1}|",
                        v6address.ToUpper(CultureInfo.InvariantCulture),
                        port);
                }

                IpBytes = new byte[4];
            }
            else if(eprt) {
                return string.Format("EPRT |1|{0}|{1}|",
                    ipEndPoint.Address,
                    port);
            }
            
            // The port is split into high and low bytes, e.g. 1234 becomes 4,210.
            return String.Format("PORT {0},{1},{2},{3},{4},{5}",
                IpBytes[0],
                IpBytes[1],
                IpBytes[2],
                IpBytes[3],
                (port >> 8) & 0xff,
                (port & 0xff));
        }

        // get the endpoint
        static internal System.Net.IPEndPoint _GetEndPoint(System.Net.EndPoint endpoint, string command, string result)
        {
            System.Net.IPEndPoint connectedIP;

            result = _ValueFromStatusCommand(result);

            if (command == "PASV")
            {
                // parse the IP info from result
                // 227 Entering Passive Mode (192,168,1,1,123,123)
                string input = "";
                int i = 0;
                while (i < result.Length)
                {
                    char ch = result[i];
                    // Digits and dots are kept, commas become dots, and runs of spaces collapse to
                    // one, so "(192,168,1,1,4,210)" becomes "192.168.1.1.4.210".
                    if (ch == ' ' && (input.Length == 0 || input[input.Length - 1] == ' '))
                    {
                        // skip leading and repeated blanks
                    }
                    else if ((ch >= '0' && ch <= '9') || ch == '.')
                    {
                        input += ch;
                    }
                    else if (ch == ',')
                    {
                        input += '.';
                    }
                    else if (ch == ' ')
                    {
                        // other characters are dropped
                        input += ' ';
                    }
                    i++;
                }

                // quick fix for numbers appended by prepended, such as:
                // 227 Entering Passive Mode (150.2.2.100.3.234).
                // 227 Extended Passive mode. port #  (|||11277|)
                // 227 Entering Passive Mode (|||32976|)
                // Entering Passive Mode (192,168,200,1,6,56,).

                // 1. blank out first and last blank
                input = input.Trim(' ', '.');
                // 2. split based on numbers (try to split by a spaces or '.')
                string[] tokens = input.Split(' ');

                // 3. go thru all till success:
                foreach (string line in tokens)
                {
                    // 4. blank out first and last blank
                    input = line.Trim(' ', '.');
                    if (input.Length < 11) // min: 6x1 digits + 5 dots = 11
                        continue;
                    if ((input.Length) > (4 * 4 + 2 * 4 - 1))       // max: 6x3 digits + 5 dots = 23
                        continue;

                    // 5. should be in format 000.000.000.000.000.000
                    string[] octets = input.Split('.');
                    if (octets.Length != 6)
                        continue;

                    // 6. convert that to the IP
                    try
                    {
                        // IPEndPoint(long) reads the address in network order from the low byte
                        // up, so octets[0] is the first octet; a byte.Parse failure skips the token.
                        uint ip = (uint)(byte.Parse(octets[0]) + (byte.Parse(octets[1]) << 8) + (byte.Parse(octets[2]) << 16) + (byte.Parse(octets[3]) << 24));
                        // The port is octets[4]*256 + octets[5], e.g. 4,210 gives 1234.
                        int port = ((byte.Parse(octets[4]) << 8) + byte.Parse(octets[5]));
                        connectedIP = new System.Net.IPEndPoint((long)ip, port);
                    }
                    catch
                    {
                        continue;
                    }

                    return connectedIP;
                }
            }
            else
            {
                // EPSV / (|||12345|)
                // proto: (<d><d><d><tcp-port><d>)
                // where <d> is character equal on any position through the response (any one character)

                // 1. locate port number ending
                int portEnd = result.LastIndexOf("|)", StringComparison.Ordinal);

                if (portEnd >= 0)
                {
                    // 2. locate it's start
                    int portStart = result.LastIndexOf("||", portEnd, StringComparison.Ordinal);

                    if (portStart >= 0)
                    {
                        int length = portEnd - portStart - 2;

                        if (length > 0)
                        {
                            // 3. extract port number string
                            string portString = result.Substring(portStart + 2, length);

                            try
                            {
                                // 4. parse port number from the string
                                int port = UInt16.Parse(portString);

                                // 5. set IP of the control connection
                                System.Net.IPEndPoint ep = endpoint as System.Net.IPEndPoint;
                                // EPSV gives no address, so the data connection reuses the control
                                // connection's address, or IPAddress.None when that is not an IP
                                // end point.
                                if (ep != null)
                                {
                                    connectedIP = new System.Net.IPEndPoint(ep.Address, port);
                                }
                                else
                                {
                                    connectedIP = new System.Net.IPEndPoint(System.Net.IPAddress.None, port);
                                }

                                return connectedIP;
                            }
                            catch { }
                        }
                    }
                }
            }

            throw new FtpException(String.Format("Unable to parse server response to {0} command.", command), FtpExceptionStatus.ServerProtocolViolation);
        }

        // get the CRC value from the result
        static internal long _CrcFromXCRC(string result)
        {
            try
            {
                // The whole string is parsed as hexadecimal, so the caller must pass the bare CRC
                // value without a reply code.
                return Convert.ToUInt32(result, 16);
            }
            catch
            {
                throw new FtpException(String.Format("Unable to parse server response to {0} command.", "XCRC"), FtpExceptionStatus.ServerProtocolViolation);
            }
        }

        // get the OTP data, returns the seed
        static internal string _OTPFromResponse(FtpResponse response, out HashingAlgorithm hash, out int count)
        {
            hash = null;
            count = 0;

            const string OtpResponsePrefix = "Response to otp-";

            // Expects a 331 reply with a description like "Response to otp-md5 499 seed", from
            // which the algorithm, count and seed are taken.
            if (response.Code != 331 || !response.Description.StartsWith(OtpResponsePrefix, StringComparison.Ordinal)) {
                return null;
            }

            string result = response.Description.Substring(OtpResponsePrefix.Length).ToLower(CultureInfo.InvariantCulture);
            string[] words = result.Split(' ');

            if (words.Length < 3) {
                return null;
            }

            switch (words[0]) {
                case "md4":
                    hash = new HashingAlgorithm(HashingAlgorithmId.MD4);
                    break;
                case "md5":
                    hash = new HashingAlgorithm(HashingAlgorithmId.MD5);
                    break;
                default:
                    return null;
            }

            try {
                // The count must fit an Int16, otherwise null is returned and no OTP is used.
                count = Convert.ToInt16(words[1]);
            }
            catch {
                return null;
            }

            return words[2];
        }

        // wash the response of other formatting to leave alone just the
        // data used to parse
        static internal string _LibWash(FtpResponse response)
        {
            if (response.Raw == null)
            {
                return null;
            }

            // lines with code at the begining or leading line of response (MDTM, ...)
            CultureInfo ci = CultureInfo.InvariantCulture;
            // With the code substituted, this strips leading spaces, "nnn-" or "nnn " prefixes,
            // and trailing whitespace from every line.
            string regex = "(?:^{0}(?:-{1}| )|^\\x20*|[ \t\r]*$)";
            string filter = string.Format(ci, regex, response.Code, "");

            Regex re = new Regex(filter, RegexOptions.Multiline);
            return re.Replace(response.Raw, "");
        }
    }
}
