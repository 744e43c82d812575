namespace Imap.Internal
{
    using System;
    using System.Collections;

    //-------------------------------------------------------------------------
    internal enum TriState
    {
        No,
        Yes,
        Unknown,
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// Class ImapMessages contains all exception messages that can be raised inside Rebex.Net.Imap assembly.
    /// </summary>
    internal sealed class ImapMessages
    {
        /// <summary>
        /// "Imap object was disposed."
        /// </summary>
        public const string IsDisposed = "Imap object was disposed.";

        /// <summary>
        /// "Imap object was disposed while an operation was in progress."
        /// </summary>
        public const string DisposedWhileRunning = "Imap object was disposed while an operation was in progress.";

        /// <summary>
        /// "Another operation is pending."
        /// </summary>
        public const string OperationPending = "Another operation is pending.";

        /// <summary>
        /// "Imap object is not locked."
        /// </summary>
        public const string NotLocked = "Imap object is not locked.";

        /// <summary>
        /// "Not connected to the server."
        /// </summary>
        public const string NotConnected = "Not connected to the server.";

        /// <summary>
        /// "Already connected to the server."
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        /// This version of Rebex IMAP does not support .NET Compact Framework. Please use the CF version.
        /// </summary>
        public static readonly string WrongPlatform = 
            "This version of Rebex IMAP does not support .NET Compact Framework. Please use the CF version.";

        /// <summary>
        /// "Cannot send command to the server because the response for previous one was not received."
        /// </summary>
        public const string CannotSend = "Cannot send command to the server because the response for previous " +
                                         "one was not received.";

        /// <summary>
        /// "Cannot read response from the server because the no command was sent previously."
        /// </summary>
        public const string CannotRead = "Cannot read response from the server because the no command was sent previously.";

        /// <summary>
        /// "The operation cannot be performed before a successful login."
        /// </summary>
        public const string LoginRequired = "The operation cannot be performed before a successful login.";

        /// <summary>
        /// "Abort timeout exceeded."
        /// </summary>
        public const string AbortTimeout = "Abort timeout exceeded.";

        /// <summary>
        /// "Timeout exceeded."
        /// </summary>
        public const string Timeout = "Timeout exceeded.";

        /// <summary>
        /// "The operation was aborted."
        /// </summary>
        public const string OperationAborted = "The operation was aborted.";

        /// <summary>
        /// "Unclassifiable IMAP error."
        /// </summary>
        public const string UnclassifiableError = "Unclassifiable IMAP error.";

        /// <summary>
        /// "Cannot set null proxy."
        /// </summary>
        public const string ArgumentNullProxy = "Cannot set null proxy.";

        /// <summary>
        /// "The server has closed the connection."
        /// </summary>
        public const string ConnectionClosed = "The server has closed the connection.";

        /// <summary>
        /// "Unexpected IMAP response."
        /// </summary>
        public const string UnexpectedResponse = "Unexpected IMAP response.";

        /// <summary>
        /// "Unexpected IMAP EXPUNGE response."
        /// </summary>
        public const string UnexpectedExpunge = "Unexpected IMAP EXPUNGE response.";

        /// <summary>
        /// "Invalid IMAP response."
        /// </summary>
        public const string InvalidResponse = "Invalid IMAP response.";

        /// <summary>
        /// "None of the supported authentication methods is accepted by the server. Try using TLS/SSL connection."
        /// </summary>
        public const string NoSuitableAuthentication = "None of the supported authentication methods is accepted by " +
                                                       "the server. Try using TLS/SSL connection.";

        /// <summary>
        /// "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another " +
        /// "method from the list returned by GetSupportedAuthenticationMethods."
        /// </summary>
        public const string AuthenticationMethodUnsupported = "Authentication method '{0}' is not supported by the " +
                                                              "server. Consider using 'Auto' or use another method " +
                                                              "from the list returned by GetSupportedAuthenticationMethods.";

        /// <summary>
        /// "Unknown authentication method."
        /// </summary>
        public const string AuthenticationMethodUnknown = "Unknown authentication method.";

        /// <summary>
        /// "Already authenticated."
        /// </summary>
        public const string AlreadyAuthenticated = "Already authenticated.";

        /// <summary>
        /// "You have to specify username and password for '{0}' authentication method."
        /// </summary>
        public const string AuthenticationMethodNeedsCredentials = "You have to specify username and password for " +
                                                                   "'{0}' authentication method.";

        /// <summary>
        /// "No folder is selected."
        /// </summary>
        public const string NoMailboxSelected = "No folder is selected.";

        /// <summary>
        /// "Bad DIGEST-MD5 response was received from the server."
        /// </summary>
        public const string BadDigestResponse = "Bad DIGEST-MD5 response was received from the server.";

        /// <summary>
        /// "Cannot determine machine domain."
        /// </summary>
        public const string CannotDetermineMachineDomain = "Cannot determine machine domain.";

        /// <summary>
        /// "Server response ended prematurely."
        /// </summary>
        public const string PrematureResponseEnd = "Server response ended prematurely.";

        /// <summary>
        /// "IMAP response code '{0}' is unknown."
        /// </summary>
        public const string UnknownCode = "IMAP response code '{0}' is unknown.";

        /// <summary>
        /// "Unexpected continuation request received from the server."
        /// </summary>
        public const string UnexpectedContinuationRequest = "Unexpected continuation request received from the server.";

        /// <summary>
        /// "Server response contains invalid literal."
        /// </summary>
        public const string InvalidLiteral = "Server response contains invalid literal.";

        /// <summary>
        /// "ImapFolderCollection does not contain the message."
        /// </summary>
        public const string ArgumentMessageNotInList = "ImapFolderCollection does not contain the message.";

        /// <summary>
        /// "At least one search parameter must be specified."
        /// </summary>
        public const string ArgumentMissingSearchParameters = "At least one search parameter must be specified.";

        /// <summary>
        /// "ImapFolderCollection already contains folder '{0}'."
        /// </summary>
        public const string ArgumentFolderAlreadyInList = "ImapFolderCollection already contains folder '{0}'.";

        /// <summary>
        /// "ImapFolderCollection does not contain folder '{0}'."
        /// </summary>
        public const string ArgumentFolderNotInList = "ImapFolderCollection does not contain folder '{0}'.";

        /// <summary>
        /// "ImapMessageCollection already contains message with unique ID '{0}'."
        /// </summary>
        public const string ArgumentUidAlreadyInList = "ImapMessageCollection already contains message with unique ID '{0}'.";

        /// <summary>
        /// "ImapMessageCollection already contains message with sequence number '{0}'."
        /// </summary>
        public const string ArgumentIdAlreadyInList = "ImapMessageCollection already contains message with sequence number '{0}'.";

        /// <summary>
        /// "Header name is invalid."
        /// </summary>
        public const string ArgumentInvalidHeaderName = "Header name is invalid.";

        /// <summary>
        /// "No fields specified."
        /// </summary>
        public const string ArgumentNoFieldsSpecified = "No fields specified.";

        /// <summary>
        /// "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue."
        /// </summary>
        public const string ArgumentSequenceNumberOutOfRange = "Specified sequence number is out of range. Must be " +
                                                               "greater than 0 and less than Int32.MaxValue.";

        /// <summary>
        /// "Lower bound is greater that upper bound."
        /// </summary>
        public const string ArgumentLowerBoundGreaterThanUpperBound = "Lower bound is greater that upper bound.";

        /// <summary>
        /// "The 'Recent' flag cannot be set by the client, it is assigned and cleared automatically by the server."
        /// </summary>
        public const string ArgumentRecentFlagCannotBeSet = "The 'Recent' flag cannot be set by the client, it is " +
                                                            "assigned and cleared automatically by the server.";

        /// <summary>
        /// "The specified criteria contains characters that cannot be encoded using the current encoding."
        /// </summary>
        public const string ArgumentUnableToEncodeCriteria = "The specified criteria contains characters that cannot " +
                                                             "be encoded using the current encoding.";

        /// <summary>
        /// "The specified folder ame contains special wildcard characters."
        /// </summary>
        public const string ArgumentContainsSpecialFolderCharacters = "The specified folder ame contains special " +
                                                                      "wildcard characters.";

        /// <summary>
        /// "One or more messages missing."
        /// </summary>
        public const string MissingMessages = "One or more messages missing.";

        /// <summary>
        /// "Missing expected '{0}' response."
        /// </summary>
        public const string MissingResponse = "Missing expected '{0}' response.";

        /// <summary>
        /// "Expunge response received from the server, but it is not allowed at the moment."
        /// </summary>
        public const string ExpungeNotAllowed = "Expunge response received from the server, but it is not allowed " +
                                                "at the moment.";

        /// <summary>
        /// "Unsupported parameters type '{0}' at index '{1}'."
        /// </summary>
        public const string UnsupportedParameterType = "Unsupported parameters type '{0}' at index '{1}'.";

        /// <summary>
        /// "Parameter at index '{1}' is null."
        /// </summary>
        public const string NullParameter = "Parameter at index '{1}' is null.";

        /// <summary>
        /// "Message has no flags."
        /// </summary>
        public const string NoMessageFlags = "Message has no flags.";

        /// <summary>
        /// "Unable to parse server response."
        /// </summary>
        public const string ResponseUnparsable = "Unable to parse server response.";

        /// <summary>
        /// "Folder not found."
        /// </summary>
        public const string FolderNotFound = "Folder not found.";

        /// <summary>
        /// "Stream is not writable."
        /// </summary>
        public const string NonWritableStream = "Stream is not writable.";

        /// <summary>
        /// "Message not found."
        /// </summary>
        public const string NoMessageFound = "Message not found.";

        /// <summary>
        /// "No message data found in response."
        /// </summary>
        public const string NoMessageDataFound = "No message data found in response.";

        /// <summary>
        /// "Specified unique ID is invalid."
        /// </summary>
        public const string InvalidUniqueId = "Specified unique ID is invalid.";

        /// <summary>
        /// "Specified unique IDs do not describe messages in a single folder."
        /// </summary>
        public const string ValidityCheckFailed = "Specified unique IDs do not describe messages in a single folder.";

        /// <summary>
        /// "Specified message set contains messages that do not belong to the current folder."
        /// </summary>
        public const string ValidityMismatchSet = "Specified message set contains messages that do not belong to " +
                                                  "the current folder.";

        /// <summary>
        /// "Specified message unique ID is not valid in the current folder."
        /// </summary>
        public const string ValidityMismatchUid = "Specified message unique ID is not valid in the current folder.";

        /// <summary>
        /// "Unique IDs and sequence numbers cannot be combined in a single message set."
        /// </summary>
        public const string MessageSetIsWrongType = "Unique IDs and sequence numbers cannot be combined in a single " +
                                                    "message set.";

        /// <summary>
        /// "Delimiter is only available in ImapFolder objects returned by a call to Imap.GetFolderList."
        /// </summary>
        public const string DelimiterNotAvailable = "Delimiter is only available in ImapFolder objects returned by " +
                                                    "a call to Imap.GetFolderList.";

        /// <summary>
        /// "SupportedFlags and PermanentFlags properties are only available in ImapFolder object returned by " +
        /// "Imap.CurrentFolder property."
        /// </summary>
        public const string FlagsNotAvailable = "SupportedFlags and PermanentFlags properties are only available in " +
                                                "ImapFolder object returned by Imap.CurrentFolder property.";

        /// <summary>
        /// "Message set is empty."
        /// </summary>
        public const string EmptyMessageSet = "Message set is empty.";

        /// <summary>
        /// "Invalid keyword '{0}'"
        /// </summary>
        public const string InvalidKeyword = "Invalid keyword '{0}'";

        /// <summary>
        /// "Not enough data in a stream."
        /// </summary>
        public const string StreamNotEnoughData = "Not enough data in a stream.";

        /// <summary>
        /// "Stream is too long."
        /// </summary>
        public const string StreamTooLong = "Stream is too long.";

        private ImapMessages() {}
    }

    //-------------------------------------------------------------------------
    // IMAP string list
    //-------------------------------------------------------------------------
    /// <summary>
    /// Used for parsing server responses.
    /// </summary>
    internal class ResponseNodeList
    {
        /// <summary>
        /// Child lists, literals, quoted strings, atoms and nulls share one untyped list. Callers
        /// tell them apart by type: a nested ResponseNodeList, a byte array for a literal, a
        /// string, or null for NIL.
        /// </summary>
        private readonly ArrayList _nodes;
        private readonly System.Text.Encoding _encoding;

        /// <summary>
        /// Gets the number of nodes.
        /// </summary>
        public int Count
        {
            get { return this._nodes.Count; }
        }

        /// <summary>
        /// Gets the raw node at the specified index.
        /// </summary>
        public object GetNode(int index)
        {
            return this._nodes[index];
        }

        /// <summary>
        /// Gets the specified item as a string.
        /// </summary>
        public string GetString(int index)
        {
            // A nested list has no text form, so it comes back as null, the same as NIL.
            return ToText(this._nodes[index], this._encoding);
        }

        /// <summary>
        /// Gets the specified item as a string, with optional MIME header decoding.
        /// </summary>
        public string GetDecodedString(int index, bool decodeMimeHeader)
        {
            // The raw node is converted first, so a NIL or a nested list skips MIME decoding and
            // stays null.
            string value = GetString(index);
            if ((decodeMimeHeader) && (value != null))
            {
                value = Rebex.Mime.MimeHeader.DecodeMimeHeader(value);
            }
            return value;
        }

        /// <summary>
        /// Gets the specified item as a string.
        /// </summary>
        public static string ToText(object currentNode, System.Text.Encoding encoding)
        {
            // Quoted strings and atoms are already strings and are returned as they are.
            var s1 = currentNode as string;
            if (s1 != null)
            {
                return s1;
            }

            // Literals stay raw bytes until requested, so the encoding given here decides how they
            // become text. The encoding must not be null once a literal is present.
            var rawValue = currentNode as byte[];
            if (rawValue != null)
            {
                return encoding.GetString(rawValue, 0, rawValue.Length);
            }

            return null;
        }

        /// <summary>
        /// Parses the specified line.
        /// </summary>
        public static ResponseNodeList Parse(string line, Rebex.Net.ImapResponse response, System.Text.Encoding encoding)
        {
            // The top level is parsed without brackets. A stray ')' there is an error, and
            // reaching the end of the line is a normal finish.
            return new ResponseNodeList(new ResponseReader(line), response, false, encoding);
        }

        /// <summary>
        /// The reader is shared with every nested list. Each child moves the same position forward,
        /// so when it returns, the parent continues just after the child's ')'.
        /// </summary>
        private ResponseNodeList(ResponseReader line, Rebex.Net.ImapResponse inputResponse, bool aroundBrackets, System.Text.Encoding encoding)
        {
            // A nested list must start exactly at '('. That character is consumed here so the loop
            // below does not see it again and recurse forever.
            if (aroundBrackets)
            {
                if (line.Current != '(')
                {
                    throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
                }

                line.Advance();
            }

            line.SkipSpaces();
            this._nodes = new ArrayList();
            this._encoding = encoding;

            // Each branch must move the reader forward, or this loop never ends. Spaces between
            // items are skipped after every item.
            while (!line.AtEnd)
            {
                switch (line.Current)
                {
                    case ')':
                        // A ')' with no matching '(' at the top level means the response is
                        // malformed.
                        if (!aroundBrackets)
                        {
                            throw new Rebex.Net.ImapException(
                                ImapMessages.ResponseUnparsable,
                                Rebex.Net.ImapExceptionStatus.ParsingError);
                        }
                        // Consuming ')' here hands control back to the parent at the next item.
                        line.Advance();
                        return;

                    case '(':
                        var childList = new ResponseNodeList(line, inputResponse, true, this._encoding);
                        this._nodes.Add(childList);
                        break;

                    case '{':
                        // A literal's bytes are not in this line. Its length comes from the "{n}"
                        // marker, and the bytes are read from the response stream. The length is
                        // in bytes, not characters.
                        int length = line.ReadLiteralLength();
                        var data = inputResponse.ReadLiteral(length);
                        this._nodes.Add(data);
                        break;

                    case '"':
                        var s1 = line.ReadQuotedString();
                        this._nodes.Add(s1);
                        break;

                    default:
                        var atom = line.ReadAtom();
                        // Only an atom spelled exactly "NIL" becomes null, and the comparison is
                        // case-sensitive. A quoted "NIL" stays the text NIL.
                        if (string.Compare(atom, "NIL") == 0)
                        {
                            this._nodes.Add(null);
                        }
                        else
                        {
                            this._nodes.Add(atom);
                        }

                        break;
                }

                line.SkipSpaces();
            }

            // The line ran out before this nested list's ')', so the brackets did not balance.
            if (aroundBrackets)
            {
                throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
            }
        }
    }

    //-------------------------------------------------------------------------
    // IMAP string
    //-------------------------------------------------------------------------
    /// <summary>
    /// Used for parsing server responses.
    /// </summary>
    internal class ResponseReader
    {
        /// <summary>
        /// Cursor over a single response line. Every method moves _pos forward and never back.
        /// </summary>
        private readonly string _source;
        private int _pos;

        /// <summary>
        /// Initializes a new instance of the ResponseReader class.
        /// </summary>
        public ResponseReader(string source)
        {
            this._source = source;
        }

        /// <summary>
        /// Returns a character on current position.
        /// </summary>
        public char Current
        {
            // Reading past the end throws an index exception rather than the parsing exception, so
            // callers check AtEnd first.
            get { return this._source[this._pos]; }
        }

        /// <summary>
        /// Advances to the next character.
        /// </summary>
        public void Advance()
        {
            // The cursor never goes past the end of the line. An unexpected end is reported as a
            // parsing error.
            if (this.AtEnd)
            {
                throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
            }
            this._pos++;
        }

        /// <summary>
        /// Reads a quoted string starting at the current position.
        /// </summary>
        public string ReadQuotedString()
        {
            // Starts one after _pos, skipping the opening quote, which the caller has already
            // matched.
            int i = this._pos + 1;
            var strBuf = new System.Text.StringBuilder();

            while (true)
            {
                if (i >= this._source.Length)
                {
                    throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
                }

                char c = this._source[i];
                if (c == '"')
                {
                    // The cursor moves past the closing quote. The quotes themselves are not part
                    // of the returned text.
                    this._pos = i + 1;

                    return strBuf.ToString();
                }
                else if (c == '\\')
                {
                    // A backslash as the last character has nothing to escape, so the string is
                    // unterminated.
                    if (this._source.Length <= i + 1)
                    {
                        throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
                    }

                    // Whatever follows a backslash is copied literally. For example, \" gives "
                    // and \\ gives \.
                    strBuf.Append(this._source[i + 1]);
                    i++;
                }
                else
                {
                    strBuf.Append(this._source[i]);
                }

                i++;
            }
        }

        /// <summary>
        /// Reads a decimal number at the current position.
        /// </summary>
        private int GetNumber()
        {
            int i = this._pos;
            // Stops at the first character that is not a digit. Zero digits gives an empty
            // substring.
            while ((i < this._source.Length) && char.IsNumber(this._source, i))
            {
                i++;
            }

            // An empty or overflowing number becomes -1. ReadLiteralLength then rejects it.
            int r = ImapUtility.ParseIntOrDefault(this._source.Substring(this._pos, i - this._pos), -1);
            this._pos = i;

            return r;
        }

        /// <summary>
        /// Gets a value indicating whether enumeration is after end.
        /// </summary>
        public bool AtEnd
        {
            get { return (this._pos >= this._source.Length); }
        }

        /// <summary>
        /// Skips spaces at the current position.
        /// </summary>
        public void SkipSpaces()
        {
            while ((this._pos < this._source.Length) && (this._source[this._pos] == ' '))
            {
                this._pos++;
            }
        }

        /// <summary>
        /// Gets the size of next incoming literal.
        /// </summary>
        public int ReadLiteralLength()
        {
            // Skips the '{' that the caller matched.
            this._pos++;
            if (this._pos >= this._source.Length)
            {
                throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
            }

            int size = GetNumber();
            // The closing '}' must follow the digits immediately. Anything else, including the end
            // of the line, is rejected.
            if (this._pos >= this._source.Length)
            {
                throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
            }

            if (this._source[this._pos] != '}')
            {
                throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
            }
            this._pos++;

            // A negative size only comes from the -1 default, meaning there were no digits or the
            // number overflowed. The check comes after '}' is consumed, but it still throws before
            // the size is used.
            if (size < 0)
            {
                throw new Rebex.Net.ImapException(ImapMessages.ResponseUnparsable, Rebex.Net.ImapExceptionStatus.ParsingError);
            }

            return size;
        }

        /// <summary>
        /// Gets the next incoming atom.
        /// </summary>
        public string ReadAtom()
        {
            // An atom ends at a space, at a bracket, or at '{'. The delimiter is left for the main
            // loop to handle. If it is at _pos itself, the atom is empty and the cursor does not
            // move.
            int i = this._source.IndexOfAny(new[] { ' ', ')', '{', '(' }, this._pos);
            if (i < 0)
            {
                i = this._source.Length;
            }
            string ret = this._source.Substring(this._pos, i - this._pos);
            this._pos = i;

            return ret;
        }
    }
}
