using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Globalization;
using wWGvS;

namespace Rebex.Net
{
    /// <summary>
    /// Represents IMAP server response.
    /// </summary>
    [Serializable]
    public class ImapResponse
    {
        private readonly string _description;
        private readonly string _rawCode;
        private readonly ImapResponseCode _code;
        private readonly ImapResponseLine[] _response;
      /// <summary>
      /// The kind is stored only as passed in; this class does not inspect it.
      /// </summary>
      private readonly ImapResponseKind _kind;
        private readonly byte[][] _literals;



        /// <summary>
        /// Gets a command result information or status line text.
        /// </summary>
        /// <value>
        /// Command result information text or an empty string if no description was sent from server.
        /// </value>
        /// <remarks>
        /// <para>
        /// Information lines can be pointed with an information text. Text is often human-readable reason
        /// which can be displayed to the user when informing him/her about some server side problem.
        /// </para>
        /// </remarks>
        public string Description
        {
            get { return _description; }
        }



        /// <summary>
        /// Gets a response code returned by server.
        /// </summary>
        /// <value>
        /// Server command result code.
        /// </value>
        /// <remarks>
        /// <para>
        /// Clients should rely on this command rather than on <seealso cref="RawCode"/> which (unlike the other) may
        /// be localized or server-dependent.
        /// </para>
        /// </remarks>
        public ImapResponseCode Code
        {
            get { return _code; }
        }



        internal string RawCode
        {
            get { return _rawCode; }
        }



        /// <summary>
        /// Gets an array of information lines returned by server.
        /// </summary>
        /// <returns>
        /// Array of server results.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Response of IMAP server is devided to information lines, literals, result code
        /// and command result description. Information lines are returned by multiple commands such as
        /// FETCH, LIST, etc. Informaiton lines usage depends upon selected command. This method extracts information lines from
        /// complete server response.
        /// </para>
        /// </remarks>
        public ImapResponseLine[] GetLines()
        {
            return _response;
        }



        internal ImapResponseLine[] GetResponseLines()
        {
            return _response;
        }



        internal ImapResponseKind Kind
        {
            get { return _kind; }
        }



        /// <summary>
        /// An out-of-range index is reported as a parsing error, since it means the reply
        /// referenced a literal that was not received.
        /// </summary>
        internal byte[] GetLiteral(int index)
        {
            if (index < 0 || index >= _literals.Length)
                throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
            return _literals[index];
        }



        /// <summary>
        /// The literals are read in the order they appear in the lines (a list parser meets each
        /// "{n}" in turn); a new pass over the lines starts again at the first literal.
        /// </summary>
        internal byte[] ReadLiteral(int length)
        {
            if (_literalPosition >= _literals.Length)
                _literalPosition = 0;
            byte[] literal = GetLiteral(_literalPosition++);
            if (literal.Length != length)
                throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
            return literal;
        }

        [NonSerialized]
        private int _literalPosition;



        /// <summary>
        /// Code is the tagged status line after its tag; null means no tagged status was read,
        /// which is treated as unsolicited. The lines list is mutated: a bracketed optional code is
        /// appended to it as an extra line.
        /// </summary>
        internal ImapResponse(ArrayList lines, string code, ImapResponseKind kind, ArrayList literals)
        {
            if (code == null)
            {
                _rawCode = "";
                _description = "";
                _code = ImapResponseCode.Unsolicited;
            }
            else
            {
                int i = code.IndexOf(' ');

                if (i < 0)
                {
                    _rawCode = code;
                    _description = "";
                }
                else
                {
                    _rawCode = code.Substring(0, i);
                    string rest = code.Substring(i + 1);
                    bool hasOptionalCode = false;
                    // A bracketed code needs at least an opening bracket, a character and a
                    // closing bracket, hence length 3.
                    if (rest.Length >= 3 && rest[0] == '[')
                    {
                        int closeBracket = rest.IndexOf(']');
                        // closeBracket greater than 1 requires a non-empty code between brackets;
                        // an empty "[]" is left in the description.
                        if (closeBracket > 1)
                        {
                            // Skips the bracket and the following space. For "[READ-WRITE] done",
                            // closeBracket is 11 and the description starts at index 13, giving
                            // "done".
                            if (rest.Length > closeBracket + 1)
                                _description = rest.Substring(closeBracket + 2);
                            else
                                _description = "";
                            // Rebuilds the bracketed part as an untagged line, for example "* OK
                            // [READ-WRITE]", so FindLine can locate it by code and optional code
                            // like any other line.
                            lines.Add(String.Format(CultureInfo.InvariantCulture, "* {0} {1}", _rawCode,
                                rest.Substring(0, closeBracket + 1)));
                            hasOptionalCode = true;
                        }
                    }
                    if (!hasOptionalCode)
                        _description = rest;
                }

                // Status words are matched without regard to case; anything else is Unknown, while
                // the raw text stays in RawCode.
                switch (_rawCode.ToUpper(CultureInfo.InvariantCulture))
                {
                    case "OK":
                        _code = ImapResponseCode.Ok;
                        break;

                    case "NO":
                        _code = ImapResponseCode.No;
                        break;

                    case "BAD":
                        _code = ImapResponseCode.Bad;
                        break;

                    case "+":
                        _code = ImapResponseCode.ContinuationRequest;
                        break;

                    default:
                        _code = ImapResponseCode.Unknown;
                        break;
                }
            }

            _kind = kind;
            // Literals are copied into an array in the order received; indexes passed to
            // GetLiteral refer to this order.
            _literals = (byte[][])literals.ToArray(typeof(byte[]));

            ArrayList list = new ArrayList();

            for (int k = 0; k < lines.Count; k++)
            {
                // Lines that do not parse but start with an asterisk yield null and are dropped;
                // other unparsable lines throw.
                ImapResponseLine line = ParseLine((string)lines[k]);
                if (line != null)
                    list.Add(line);
            }

            _response = (ImapResponseLine[])list.ToArray(typeof(ImapResponseLine));
        }



        private static ImapResponseLine ParseLine(string input)
        {
            // First form: a status with a bracketed code, capturing the code word, its parameters
            // up to the closing bracket, and the rest. Second form: an optional number, a word,
            // and optional text.
            string statusCodePattern = "(OK|NO|BAD) \\[(\\w*)(?:\\]|\\x20([^\\]]*))(.*)";
            string plainPattern = "(?:(\\d+)\\x20)?(\\w*)(?:\\x20(.*))?";
            // The leading two characters, normally an asterisk and a space, are skipped without
            // checking. Matching ignores case, so status words are accepted in any case.
            string expr = String.Format(CultureInfo.InvariantCulture, "^..(?:{0}|{1})$", statusCodePattern, plainPattern);
            // The regex is built anew on every call.
            Regex r = new Regex(expr, RegexOptions.IgnoreCase);

            Match m = r.Match(input);

            if (!m.Success)
            {
                if (input.StartsWith("*"))
                    return null;

                throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
            }

            string g1 = m.Groups[1].Value;
            string g2 = m.Groups[2].Value;
            string g3 = m.Groups[3].Value;
            string g4 = m.Groups[4].Value;
            string g5 = m.Groups[5].Value;
            string g6 = m.Groups[6].Value;
            string g7 = m.Groups[7].Value;

            string code;
            string optionalCode;
            string parameters;
            string description;

            if (g1.Length > 0)
            {
                code = g1.ToUpper(CultureInfo.InvariantCulture);
                optionalCode = g2.ToUpper(CultureInfo.InvariantCulture);
                parameters = g3;
                // Group 4 starts at the closing bracket, or just after it when the code has no
                // parameters, so the bracket and the following space are trimmed off.
                description = g4.TrimStart(']', ' ');
            }
            else
            {
                code = g6.ToUpper(CultureInfo.InvariantCulture);
                // Null here is turned into an empty string by the line constructor.
                optionalCode = null;

                if (g5.Length > 0)
                {
                    // A leading number and the trailing text are joined as parameters. For "* 12
                    // FETCH (FLAGS)" the code is FETCH and the parameters are "12 (FLAGS)".
                    if (g7.Length > 0)
                        parameters = g5 + " " + g7;
                    else
                        parameters = g5;
                }
                else
                {
                    parameters = g7;
                }

                // Group 4 is empty on this path, so plain lines have an empty description.
                description = g4;
            }

            return new ImapResponseLine(input, code, optionalCode, parameters, description);
        }



        /// <summary>
        /// Comparison is ordinal and case-sensitive, so the code must be given in upper case. The
        /// first matching line wins.
        /// </summary>
        internal ImapResponseLine FindLine(string code)
        {
            for (int i = 0; i < _response.Length; i++)
                if (_response[i].Code == code)
                    return _response[i];
            return null;
        }



        internal ImapResponseLine FindLine(string code, string optcode)
        {
            // Null is treated as "no optional code", matching lines whose optional code was stored
            // as empty.
            if (optcode == null)
                optcode = "";

            for (int i = 0; i < _response.Length; i++)
                if (_response[i].Code == code && _response[i].OptionalCode == optcode)
                    return _response[i];
            return null;
        }
    }
}
