using System;

namespace Rebex.Net
{
    /// <summary>
    /// Represents an information line sent by IMAP server.
    /// </summary>
    [Serializable]
    public class ImapResponseLine
    {
        private readonly string _raw;
        private readonly string _code;
        private readonly string _optionalCode;
        private readonly string _parameters;
        private readonly string _description;



        /// <summary>
        /// Gets an unmodified string response from server.
        /// </summary>
        /// <value>
        /// Unmodified string response from server.
        /// </value>
        public string Raw
        {
            get { return _raw; }
        }



        /// <summary>
        /// Gets a command or response code.
        /// </summary>
        /// <value>
        /// The command or response code.
        /// </value>
        /// <remarks>
        /// <para>
        /// Commands and response code are defined in IMAP specification documents and can also defined
        /// by customized implementation. Lists of the most common IMAP commands and response codes
        /// can be found in the library documentation (<b>IMAP Commands and Response Codes</b>).
        /// </para>
        /// <para>
        /// Please note that the value is always in upper case.
        /// </para>
        /// </remarks>
        public string Code
        {
            get { return _code; }
        }



        /// <summary>
        /// Gets an optional response or command string within square brackets
        /// (part before space or before closing square bracket).
        /// </summary>
        /// <value>
        /// Optional IMAP response code or an empty string
        /// if no optional code was sent.
        /// </value>
        /// <remarks>
        /// <para>
        /// Optional response codes are defined in IMAP specification and can be used to return details
        /// about server errors. Lists of IMAP optional response codes can be found in
        /// the library documentation (<b>IMAP Commands and Response Codes</b>).
        /// </para>
        /// <para>
        /// Please note that the value is always in upper case. Property has an empty value if line
        /// does not start with square bracket after server status code.
        /// </para>
        /// </remarks>
        public string OptionalCode
        {
            get { return _optionalCode; }
        }



        /// <summary>
        /// Gets a command parameters.
        /// </summary>
        /// <value>
        /// A string containing parameters of the command.
        /// </value>
        /// <remarks>
        /// <para>
        /// This method returns a string containing parameters of the line.
        /// For example, it will return 'ABOOK LIST NEWS PERSONAL PUBLIC WORK'
        /// for INFO response of XLIST extension. The caller should parse parameter string
        /// according to Code and OptionalCode and selected extensions.
        /// </para>
        /// <para>
        /// Please note that the values are not converted to upper case.
        /// </para>
        /// </remarks>
        public string Parameters
        {
            get { return _parameters; }
        }



        /// <summary>
        /// Gets a description or information text.
        /// </summary>
        /// <value>
        /// Information text or an empty string if no description was sent along with response code.
        /// </value>
        /// <remarks>
        /// <para>
        /// Response codes can be pointed with an information text. Text is often human-readable reason
        /// which can be displayed to the user when informing him/her about some server side problem.
        /// </para>
        /// </remarks>
        public string Description
        {
            get { return _description; }
        }



        /// <summary>
        /// Code and optional code arrive already upper-cased from the parser; parameters and
        /// description keep their original case.
        /// </summary>
        internal ImapResponseLine(string raw, string code, string optionalCode, string parameters, string description)
        {
            _raw = raw;
            _code = code;
            // A null optional code becomes an empty string so that equality checks against an
            // empty string match lines without a bracketed code.
            _optionalCode = optionalCode ?? "";
            _parameters = parameters;
            _description = description;
        }
    }
}
