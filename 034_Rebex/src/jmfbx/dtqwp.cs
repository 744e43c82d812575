using System.Collections;using Rebex.IO;using Rebex.Security.Certificates;using Rebex;using Rebex.Security.Cryptography;using System;using Rebex.Net;using System.Net;using System.Globalization;using System.Net.Sockets;using System.Text;using System.Text.RegularExpressions;using System.Net.Security;
namespace jmfbx{
#pragma warning disable CA1812
    /// <summary>
    /// Static parsers for FTP reply text and builders for data-connection commands. The private
    /// constructor prevents instances.
    /// </summary>
    internal sealed class dtqwp{       private dtqwp()
        {
        }


        /// <summary>
        /// Parses name of the stored file from the specified response.
        /// </summary>
        internal static string erutl(FtpResponse response) {
            // parse by description
            var s=response.Description;int i;
            // The description comes without the reply code, so "FILE: name" leaves the stored name
            // after the five-character prefix.
            if(s.StartsWith("FILE:",StringComparison.Ordinal))
                return s.Substring(5).Trim();

            // some FTP servers place the information to the raw message
            var prefix = "150-FILE: ";
            // The raw reply still has the "150-" code prefix and CR/LF endings. The name ends at
            // the first '\r'.
            var message = response.Raw;
            if (message.StartsWith(prefix, StringComparison.Ordinal))
            {
                int pos = prefix.Length;
                int endpos = message.IndexOf('\r', pos);
                if (endpos > pos)
                    return message.Substring(pos, endpos - pos);
            }

            // For "... for name." the name follows the last " for ", which is five characters
            // long. Trailing dots and spaces are trimmed below.
            i=s.LastIndexOf(" for ",StringComparison.Ordinal);
            if(i>0) {
                i+=5;
            } else {
                if(s.EndsWith("Transfer starting.",StringComparison.Ordinal))
                    return null; //filename not known, server does not support it

                // As a last resort the final word is taken, for example "ok name." gives "name".
                i=s.LastIndexOf(' ');
                if(i>0)
                    i++;
            }
            if(i>0)
                return s.Substring(i).Trim('.',' ');
            // A description with no space and no " for " cannot be parsed, so it is a protocol
            // violation.
            throw new FtpException(gqicq.hriki("Unable to parse server response to {0} command.","STOU"), FtpExceptionStatus.ServerProtocolViolation);
        }
        /// <summary>
        /// Parses the specified response of the FTP command.
        /// </summary>
        internal static string fdkav(string response,xnfwd mode)
        {
            // Same as zfusb, but any text after the closing quote is discarded.
            return zfusb(response,mode,out var _);
        }

        /// <summary>
        /// Parses the specified response of the FTP command that returns the current path.
        /// </summary>
        internal static string zfusb(string response,xnfwd mode,out string rest)
        {
            rest=string.Empty;
            // Only the last line of the reply is parsed, without its code. Replies whose text is
            // shorter than two characters give null.
            response=xuztq(response);
            if(response.Length<2)
                return null;

            //first, find the quoted part of the string
            var first=response.IndexOf('\"');
            var i=response.LastIndexOf('\"');
            // Everything between the first and last quote is the path. Doubled quotes inside it
            // are unescaped, so "a""b" gives a"b. Text after the closing quote is returned in
            // rest.
            if(i>first) { //end of the "response string" found
                if(i+1<response.Length)
                    rest=response.Substring(i+1);
                return response.Substring(first+1,i-first-1).Replace("\"\"","\"");
            }

            // at this point, only two scenarios are still allowed:
            // - if no brackets were found, parse the last part as directory name (and remove the ' is current directory.' string in that case)
            // - if there was '""' due to a serious violation, return null

            if(first<0&&i<0&&mode==xnfwd.ajeao) {
                const string suffix=" is current directory.";
                if(response.EndsWith(suffix,StringComparison.Ordinal))
                    return response.Substring(0,response.Length-suffix.Length);
            }
            return null;
        }

        /// <summary>
        /// Extracts the response message from FTP response.
        /// </summary>
        internal static string xuztq(string response)
        {
            // The reply must end with '\n'. The last line is the text between the previous '\n'
            // and this one, skipping the 4-character "CODE " prefix plus the newline. A last
            // newline before index 4 cannot hold a code.
            int end=response.LastIndexOf('\n');
            if(end<4)
                throw new FtpException(gqicq.hriki("Invalid FTP response ({0}).","C"), FtpExceptionStatus.ServerProtocolViolation);

            //get the last line except for the 'CODE ' part
            int start=response.LastIndexOf('\n',end-1)+5;
            // A line holding only the code, with no text, gives end<=start and is rejected.
            if(end<=start)
                throw new FtpException(gqicq.hriki("Invalid FTP response ({0}).","D"), FtpExceptionStatus.ServerProtocolViolation);

            return response.Substring(start,end-start).Trim().Replace("\r","");
        }

        /// <summary>
        /// Parses the specified response in search for file size.
        /// </summary>
        internal static long nnqzv(
            string response
        ) {
            try {
                var s=xuztq(response);
                // Accepts "1234", "1234 bytes" and "1234 bytes." alike. Any parse failure,
                // including an overflow, becomes a protocol violation.
                s=s.TrimEnd('.');
                if(s.EndsWith("bytes",StringComparison.Ordinal))
                    s=s.Substring(0,s.Length-5).TrimEnd(' ');
                return long.Parse(s);
            } catch {
                throw new FtpException(gqicq.hriki("Unable to parse server response to {0} command.","SIZE"), FtpExceptionStatus.ServerProtocolViolation);
            }
        }

        /// <summary>
        /// Parses the specified response, trying to retrieve time.
        /// </summary>
        internal static bool nurcr(string response,out DateTime? result)
        {
            result = null;
            string time=xuztq(response);

            // Accepts YYYYMMDDHHMMSS with an optional fraction of up to three digits, so 14 to 18
            // characters.
            if(time.Length<14)
                return false;
            if(time.Length>18)
                return false;

            // fix optional parts
            if(time.Length==15) {
                if(time.IndexOf(".",StringComparison.Ordinal)>=0)
                    return false;
                time=time.Insert(14,".");
            }
            if(time.Length==14)
                time+=".0";
            // The fraction is padded to milliseconds, so ".1" becomes ".100" and parses as 100 ms.
            // The resulting DateTime has Unspecified kind.
            time=time.PadRight(18,'0');

            try {
                result=new DateTime(int.Parse(time.Substring(0,4)),int.Parse(time.Substring(4,2)),int.Parse(time.Substring(6,2)),int.Parse(time.Substring(8,2)),int.Parse(time.Substring(10,2)),int.Parse(time.Substring(12,2)),int.Parse(time.Substring(15,3)));
                return true;
            } catch {
                // Out-of-range fields, such as month 13, land here and yield false instead of an
                // exception.
                return false;
            }
        }
        /// <summary>
        /// Parses the specified response, trying to retrieve time.
        /// </summary>
        internal static DateTime zucdt(
            string response
        ) {
            if(!nurcr(response,out var result))
                throw new FtpException(gqicq.hriki("Unable to parse server response to {0} command.","MDTM"), FtpExceptionStatus.ServerProtocolViolation);
            return result.Value;
        }

        /// <summary>
        /// Parses the specified response of the FTP command.
        /// </summary>
        internal static string tpvxb(string response)
        {
            // The reply is lowercased, so the returned fact line is lowercase too. Any non-empty
            // line not starting with "250" is returned as the error text.
            response=response.Replace("\r","").TrimEnd().ToLowerInvariant();
            string[] lines=response.Split('\n');
            for(int i=0;i<lines.Length;i++) {
                string s=lines[i].Trim();
                if(s.Length==0)
                    throw new FtpException(gqicq.hriki("Unable to parse server response to {0} command.","MLST"),FtpExceptionStatus.ServerProtocolViolation);
                if(!s.StartsWith("250",StringComparison.Ordinal))
                    return s; // error response
            }

            // single-line response
            if(lines.Length==3) {
                string line=lines[1].Trim();
                if(line.StartsWith("250-",StringComparison.Ordinal))
                    if(line.IndexOf("type=",StringComparison.Ordinal)>=0)
                        return line.Substring(4);
            }

            return "";
        }

        /// <summary>
        /// Builds the active-mode command. IPv4 gives PORT h1,h2,h3,h4,p1,p2 or EPRT |1|, and IPv6
        /// gives EPRT |2|. Port 5001 gives p1=19 and p2=137, because 19*256+137=5001.
        /// </summary>
        internal static string fuicm(EndPoint endPoint,bool extended) {
            if(!(endPoint is IPEndPoint ep))
                throw new FtpException("Unable to transfer data because the FTP control channel is running over a non-TCP socket.",FtpExceptionStatus.OperationFailure);

            var port=ep.Port;byte[] ip;
            ip=ep.Address.GetAddressBytes();
            if(ip.Length!=4) {
                if(ep.AddressFamily==AddressFamily.InterNetworkV6) {
                    var s=ep.Address.ToString();
                    // The scope id after '%' is not part of the address text sent to the server,
                    // so it is removed.
                    var i=s.IndexOf('%');
                    if(i>=0)
                        s=s.Substring(0,i);
                    return gqicq.nchwf("EPRT |2|{0}|{1}|",s.ToUpperInvariant(),port);
                }
                // A non-IPv4 address that is not IPv6 falls through to PORT with 0,0,0,0.
                ip=new byte[4];

            } else {
                if(extended)
                    return gqicq.nchwf("EPRT |1|{0}|{1}|",ep.Address,port);

            }

            return gqicq.gryca("PORT {0},{1},{2},{3},{4},{5}",new object[]{ip[0],ip[1],ip[2],ip[3],port>>8&0xFF,port&0xFF});
        }

        internal static IPEndPoint czyek(EndPoint controlSocket,string command,string response)
        {
            string s=xuztq(response);
            IPEndPoint ep;
            if(command=="PASV") {
                // remove all unwanted characes
                var t="";
                // Keeps only digits, converts ',' and '.' to '.', and collapses spaces. A space is
                // kept only after a non-space, so "(192,168,1,2,19,137)" becomes
                // "192.168.1.2.19.137".
                for(int i=0;i<s.Length;i++) {
                    char c=s[i];
                    if((c!=' ')||((t.Length > 0 && (t[t.Length - 1] != ' ')))) //allow only one ' '
                        if((c>='0')&&(c<='9'))  //integer
                            t += c;
                        else if((c=='.')||(c==',')) //IP delimiter
                            t+=".";
                        else if(c==' ')//ip delimiter
                            t+=" ";
                }
                s=t.Trim(' ','.');

                // split to lines
                var lines=s.Split(' ');
                foreach(string p in lines) {
                    // clean up
                    s=p.Trim(' ','.');

                    // again, little bit of sanity check
                    if((s.Length<11) || (s.Length>23))
                        continue;

                    // parse
                    var items=s.Split('.');
                    if(items.Length!=6)
                        continue;

                    try {
                        // The first octet goes into the lowest byte because the IPEndPoint(long)
                        // constructor reads the address in network byte order. Octets above 255
                        // throw, and the next word is tried.
                        int address=byte.Parse(items[0])+(byte.Parse(items[1])<<8)+(byte.Parse(items[2])<<16)+(byte.Parse(items[3])<<24);
                        int port=(byte.Parse(items[4])<<8)+byte.Parse(items[5]);
                        ep=new IPEndPoint((uint)address,port);
                    } catch(Exception) {
                        continue;
                    }

                    // succeed
                    return ep;
                }
                // no more lines to try
            } else {
                // server side
                var i=s.LastIndexOf("|)",StringComparison.Ordinal);

                // The extended reply has the form "(|||port|)". Only the port is read, and the
                // host comes from the control connection.
                if(i>=0) {
                    int p1=s.LastIndexOf("||",i,StringComparison.Ordinal);
                    if(p1>=0) {
                        int count=i-p1-2;
                        if(count>0) {
                            string portText=s.Substring(p1+2,count);
                            try {
                                int port=ushort.Parse(portText);
                                if(!(controlSocket is IPEndPoint cep))
                                    ep=new IPEndPoint(IPAddress.None,port);
                                else
                                    ep=new IPEndPoint(cep.Address,port);
                                return ep;
                            } catch {
                                // parsing failed
                            }
                        }
                    }
                }
            }

            throw new FtpException(gqicq.hriki("Unable to parse server response to {0} command.",command), FtpExceptionStatus.ServerProtocolViolation);
        }
        internal static long mqtiz(
            string response
        ) {
            try {
                // The XCRC value is hexadecimal and must fit in 32 bits. For example, "FFFFFFFF"
                // gives 4294967295.
                return Convert.ToUInt32(response, 16);
            } catch {
                throw new FtpException(gqicq.hriki("Unable to parse server response to {0} command.","XCRC"),FtpExceptionStatus.ServerProtocolViolation);
            }
        }
        // returns null if the response is not for OTP authentication or the challenge cannot be parsed
        /// <summary>
        /// Identifies that the specified response is OTP challenge and obtains its parameters.
        /// </summary>
        internal static string asvlm(
            FtpResponse response,out HashingAlgorithm algorithm,out int sequence
        ) {
            const string prefix = "Response to otp-";

            algorithm=null;
            sequence=0;

            if(response.Code!=331)
                return null;

            var desc=response.Description;

            if(!desc.StartsWith(prefix, StringComparison.Ordinal))
                return null;

            // Expected text is "otp-<alg> <seq> <seed> ...". A sequence that fails Int16 parsing
            // gives null, so no half-filled result is returned.
            var s1=(desc.Substring(prefix.Length)).ToLowerInvariant().Split(' ');
            if(s1.Length<3)
                return null;

            switch(s1[0]) {
                case "md4":
                    algorithm=new HashingAlgorithm(HashingAlgorithmId.MD4,true);
                    break;
                case "md5":
                    algorithm=new HashingAlgorithm(HashingAlgorithmId.MD5,true);
                    break;
                default:
                    return null;
            }

            try {
                sequence=Convert.ToInt16(s1[1]);
            } catch {
                return null;
            }

            return s1[2];
        }

        /// <summary>
        /// Gets raw listing from the server's response.
        /// </summary>
        internal static string cmxhc(FtpResponse response) {
            if(response.Raw==null)
                return null;
            // Removes leading spaces and the "CODE-" or "CODE " prefixes, and strips trailing
            // whitespace and CR from each line of the raw reply.
            var f=new Regex(gqicq.nchwf("(?:^\\x20+|(?:^{0}(?:-{1}| )|[ \t\r]*$))", response.Code, ""),RegexOptions.Multiline);
            return f.Replace(response.Raw,"");
        }
    }
}
