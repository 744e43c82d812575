/*
 * Parses JSON text, from either a string or a UTF-8 stream, into a tree of uknur nodes, and each
 * node records the source positions it spans. The public entry points build a JsonParser over one
 * of two struct sources, StreamSource or StringSource, which share IJsonSource for reading,
 * peeking, seeking and copying characters. Parsing is recursive descent: Parse checks for empty
 * input and trailing text, ParseValue dispatches on the first character, and the object and array
 * parsers call back into ParseValue for nested values. Line and column counters move only through
 * ReadChar, and string and number scanning share one StringBuilder. Format errors are thrown as
 * kjsbu, and any other exception raised while parsing is wrapped in one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Text;

using advmj;

namespace advmj
{
    /// <summary>
    /// Each call creates its own parser, so the only thing here shared between calls is the
    /// EmptyItems array.
    /// </summary>
    internal static class fzwfs
    {
        /// <summary>
        /// Loads a parseable structure from a stream.
        /// </summary>
        /// <param name="jsonStream">The stream for load the parseable from.</param>
        /// <returns>The parseable represented by the data in the stream.</returns>
        public static uknur lsibl(System.IO.Stream jsonStream)
        {
            // A null stream is rejected before any reader is created; failures after this point
            // come out as kjsbu instead.
            if (jsonStream == null)
            {
                throw new System.ArgumentNullException("jsonStream");
            }

            // The stream is decoded as UTF-8 from its current position. The reader is not disposed
            // here, so the stream stays open and remains the caller's to close.
            JsonParser<StreamSource> json = new JsonParser<StreamSource>(new System.IO.StreamReader(jsonStream, Rebex.EncodingTools.UTF8));
            return json.Parse();
        }


        /// <summary>
        /// Get the parseable structure representing the serialized data in the string.
        /// </summary>
        /// <param name="json">The data to parse.</param>
        /// <returns>The parseable structure built from serialized data.</returns>
        public static uknur cewwj(string json)
        {
            // Null and the empty string are rejected here with ArgumentException. A string of only
            // whitespace passes this check and then fails inside Parse with the empty-input
            // message.
            if (string.IsNullOrEmpty(json))
            {
                throw new System.ArgumentException("json");
            }

            JsonParser<StringSource> parser = new JsonParser<StringSource>(json);
            return parser.Parse();
        }

        /// <summary>
        /// Loads a parseable structure from a stream.
        /// </summary>
        /// <param name="jsonStream">The stream for load the parseable from.</param>
        /// <returns>The parseable represented by the data in the stream.</returns>
        public static TJResult ptepv<TJResult>(System.IO.Stream jsonStream) where TJResult : uknur
        {
            // The cast sits outside Parse, so a root of another node type throws
            // InvalidCastException rather than kjsbu; asking for mbfiy when the document is an
            // object is one such case.
            return (TJResult)lsibl(jsonStream);
        }

        /// <summary>
        /// Get the parseable structure representing the serialized data in the string.
        /// </summary>
        /// <param name="json">The data to parse.</param>
        /// <returns>The parseable structure built from serialized data.</returns>
        public static TJResult qanlh<TJResult>(string json) where TJResult : uknur
        {
            // Same rule as ptepv: a malformed document gives kjsbu, and a wrong requested node
            // type gives InvalidCastException.
            return (TJResult)cewwj(json);
        }

        /// <summary>
        /// One zero-length array shared by every empty JSON array, so all empty-array nodes built
        /// here refer to the same instance.
        /// </summary>
        private static readonly uknur[] EmptyItems = new uknur[0];

        /// <summary>
        /// The struct constraint lets the source live inline in the parser and be called without
        /// boxing. An instance parses one document; its counters and source position are not reset
        /// for reuse.
        /// </summary>
        private class JsonParser<TSource> where TSource : struct, IJsonSource
        {
            private const string EmptyInputMessage = "Empty input.";
            /// <summary>
            /// The detail text fills {0}, and the line and column fill {1} and {2}; every throw
            /// below passes them to olfck.uupnn in that order.
            /// </summary>
            private const string InvalidDocumentFormat = "JSON document is invalid. Line: {1}. Column: {2}. {0}";
            private const string ParsingFailedMessage = "Parsing of JSON document failed. See inner exception for details.";
            private const string TrailingCharactersMessage = "Expected end of input. Found non-whitespace characters after JSON document.";
            private const string UnterminatedObjectMessage = "Unterminated JSON object definition.";
            private const string PropertyNameQuoteMessage = "Invalid JSON object definition. JSON object property name must begin with double quote.";
            private const string PropertySeparatorMessage = "Invalid JSON object definition. Property definition must be followed by another property definition or by the end of JSON object.";
            private const string PropertyColonMessage = "JSON object property name must be followed by the ':' char.";
            private const string UnterminatedArrayMessage = "Unterminated array definition.";
            private const string LeadingZeroFormat = "Number '{0}' is invalid. Leading zeroes are not allowed.";
            private const string DecimalPointFormat = "Number '{0}' is invalid. Decimal point must have at least one digit.";
            private const string InvalidNumberFormat = "Number '{0}' is invalid.";
            private const string UnterminatedStringMessage = "Unterminated string definition.";
            private const string UnterminatedNumberMessage = "Unterminated number definition.";
            private const string ExpectedLiteralFormat = "Expected literal value '{0}'.";
            private const string ArraySeparatorMessage = "Invalid JSON array definition. The definition of an array item must be followed by another array item definition or by the end of JSON array.";
            private const string ExpectedCharFormat = "Expected '{0}' but found '{1}'. {2}";
            private const string ExpectedCharsFormat = "Expected '{0}' or '{1}' but found '{2}'. {3}";
            private const string UnexpectedEndFormat = "Unexpected end of input. {0}";
            private const string UnexpectedCharFormat = "Expected start of array|object|string|number|'true' constant|'false' constant|'null' constant. Found unexpected char '{0}'.";

            /// <summary>
            /// Shared by ParseString and ParseNumber. Neither of them calls the other or ParseValue
            /// while building text, so only one uses it at a time, and each passes it to
            /// spivj.ixncz in a finally block.
            /// </summary>
            private readonly StringBuilder textBuilder;
            private const int InitialBuilderCapacity = 32;

            /// <summary>
            /// Must stay a mutable field and must not be copied into a local: TSource is a struct,
            /// so Read and Seek update the stored position only when they are called on the field
            /// itself.
            /// </summary>
            [ucaht]
            private TSource source;
            /// <summary>
            /// One-based line and column, advanced only by ReadChar and used only in error
            /// messages.
            /// </summary>
            private int line;
            private int column;
            /// <summary>
            /// True while ParseString runs, so line breaks inside string literals move only the
            /// column.
            /// </summary>
            private bool insideString;

            public JsonParser(System.IO.StreamReader reader) : this()
            {
                // Initialize casts with 'as', so the argument must match the source type, or the
                // source field is left null.
                source.Initialize(reader);
            }

            public JsonParser(string json) : this()
            {
                source.Initialize(json);
            }

            /// <summary>
            /// Both public constructors chain here, so line, column and the builder are set before
            /// the source is initialized.
            /// </summary>
            private JsonParser()
            {
                line = 1;
                column = 1;
                insideString = false;
                source = default(TSource);
                textBuilder = new StringBuilder(InitialBuilderCapacity);
            }

            public uknur Parse()
            {
                try
                {
                    // Whitespace is skipped first, so input made only of whitespace is reported as
                    // empty rather than as an unexpected end.
                    SkipWhitespace();

                    if (IsAtEnd())
                    {
                        throw new kjsbu(EmptyInputMessage);
                    }

                    uknur result = ParseValue();
                    
                    SkipWhitespace();

                    // throw, if there are still some non-white-space chars left after parsing the whole JSON
                    if (!IsAtEnd())
                    {
                        throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, TrailingCharactersMessage, line, column));
                    }

                    return result;
                }
                catch (kjsbu)
                {
                    throw;
                }
                catch (System.Exception e)
                {
                    throw new kjsbu(ParsingFailedMessage, e);
                }
            }

            private uknur ParseValue()
            {
                // The start is taken before whitespace is skipped, so a node's span includes any
                // whitespace in front of the value.
                long startingPos = GetPosition();

                SkipWhitespace();
                
                if (IsAtEnd())
                {
                    ThrowUnexpectedEnd("");
                }

                char c = PeekChar();
                // Dispatches on the next character without consuming it. Strings, objects and
                // arrays consume their opening character here, while literals and numbers read
                // their own first character.
                switch (c)
                {
                    case '"':
                        {
                            ReadChar();

                            string str = ParseString();
                            return new jczfg(nfipe.lvele, str, startingPos, GetPosition());
                        }
                    case '{':
                        {
                            ReadChar();

                            return ParseObject();
                        }
                    case '[':
                        {
                            ReadChar();

                            return ParseArray();
                        }
                    case 't':
                        {
                            // MatchLiteral only checks the letters. Anything after them, as in
                            // trueX, is caught by the caller's next separator check or by the
                            // trailing-text check in Parse.
                            MatchLiteral("true");

                            return new jczfg(nfipe.rozxg, "true", startingPos, GetPosition());
                        }
                    case 'f':
                        {
                            MatchLiteral("false");

                            return new jczfg(nfipe.rozxg, "false", startingPos, GetPosition());
                        }
                    case 'n':
                        {
                            MatchLiteral("null");

                            return new jczfg(nfipe.cmmeq, "null", startingPos, GetPosition());
                        }
                    default:
                        {
                            // A number must start with a digit or '-'. A leading '+' or '.' falls
                            // through to the unexpected-character error.
                            if (char.IsDigit(c) || c == '-')
                            {
                                string str = ParseNumber();
                                return new jczfg(nfipe.keskj, str, startingPos, GetPosition());
                            }

                            // The bad character is consumed first, so the reported column points
                            // just past it.
                            ReadChar();

                            throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mepdn(UnexpectedCharFormat, c), line, column));
                        }
                }
            }

            private uknur ParseObject()
            {
                // ParseValue has already consumed the '{', so one is subtracted to make the span
                // start at the brace.
                long startingPos = GetPosition() - 1;

                SkipWhitespace();

                if (IsAtEnd())
                {
                    ThrowUnexpectedEnd(UnterminatedObjectMessage);
                }

                return new rejmi(ParseMembers(), startingPos, GetPosition());
            }

            private IDictionary<string, pzfhw> ParseMembers()
            {
                Dictionary<string, pzfhw> result = new Dictionary<string, pzfhw>();

                // This only peeks. An empty object {} ends here; otherwise the opening quote is
                // left for the loop below to check and consume.
                ExpectEither('"', '}', PropertyNameQuoteMessage);
                if (PeekChar() == '}')
                {
                    ReadChar();
                    return result;
                }

                // Each pass reads one property. The update step consumes the ',' or '}' that
                // ExpectEither checked, and the loop ends once that '}' is read.
                for (char c = PeekChar(); c != '}'; c = ReadChar())
                {
                    // After a ',' the next property must start with a quote, so a trailing comma
                    // as in {"a":1,} fails at Expect.
                    SkipWhitespace();

                    if (IsAtEnd())
                    {
                        ThrowUnexpectedEnd(UnterminatedObjectMessage);
                    }

                    Expect('"', PropertyNameQuoteMessage);
                    ReadChar();

                    pzfhw p = ParseMember();
                    // Dictionary.Add throws on a repeated property name, and Parse wraps that in
                    // kjsbu, so duplicate names are rejected rather than merged.
                    result.Add(p.fzjxq, p);

                    ExpectEither(',', '}', PropertySeparatorMessage);
                }
                return result;
            }

            private pzfhw ParseMember()
            {
                // The member span starts after the opening quote of its name, which ParseMembers
                // has already consumed.
                long startingPos = GetPosition();

                string memberName = ParseString();

                SkipWhitespace();
                if (IsAtEnd())
                {
                    ThrowUnexpectedEnd(UnterminatedObjectMessage);
                }

                // Expect only peeks, so the colon is consumed explicitly before the value is
                // parsed.
                Expect(':', PropertyColonMessage);
                ReadChar();

                uknur value = ParseValue();

                return new pzfhw(memberName, value, startingPos, GetPosition());
            }

            private mbfiy ParseArray()
            {
                // ParseValue has already consumed the '[', so this span starts just after it.
                long startingPos = GetPosition();

                SkipWhitespace();

                if (IsAtEnd())
                {
                    ThrowUnexpectedEnd(UnterminatedArrayMessage);
                }

                char c = PeekChar();
                if (c == ']')
                {
                    ReadChar();

                    return new mbfiy(EmptyItems, startingPos, GetPosition());
                }

                // Items are collected in a builder created with room for 8, and unkkc turns them
                // into the item array once ']' is read.
                oxzgl<uknur, igljk<uknur>> builder = mblsy.iledy<uknur>(8);

                do
                {
                    uknur value = ParseValue();
                    builder.syumo(value);

                    // After each item the next character must be ']' or ','. ReadChar consumes it,
                    // and the loop ends on ']'. A trailing comma as in [1,] reaches ParseValue at
                    // ']' and fails with the unexpected-character error.
                    ExpectEither(']', ',', ArraySeparatorMessage);
                    c = ReadChar(); // skip the '," 
                }
                while (c != ']');

                return new mbfiy(builder.unkkc(), startingPos, GetPosition());
            }

            private void MatchLiteral(string literalValue)
            {
                // pos is the source offset where the literal begins, and it is what the error
                // reports in the column slot.
                long pos = GetPosition();

                string toMatch = literalValue;

                for (int i = 0; i < toMatch.Length; i++)
                {
                    char itm = toMatch[i];
                    // One character is read per letter. Past the end of a string source the
                    // indexer throws and Parse wraps the exception; on a stream source the
                    // end-of-stream value fails this comparison.
                    if (ReadChar() != itm)
                    {
                        throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mepdn(ExpectedLiteralFormat, literalValue), line, pos));
                    }
                }
            }

            private string ParseNumber()
            {
                try
                {
                    SkipWhitespace();
                    // start is the column of the first number character, and every error below
                    // reports it.
                    int start = column;
                    if (IsAtEnd())
                    {
                        ThrowUnexpectedEnd(UnterminatedNumberMessage);
                    }

                    // Collects characters up to a '}', ',', ']', whitespace or the end of input,
                    // and leaves that delimiter unread for the caller. Other characters, such as
                    // the letters in 12ab, are collected too and rejected later by the number
                    // parse.
                    while (true)
                    {
                        if (IsAtEnd())
                        {
                            break;
                        }

                        char itm = PeekChar();
                        if (itm == '}' || itm == ',' || itm == ']' || IsWhitespace())
                        {
                            break;
                        }

                        textBuilder.Append(ReadChar());
                    }

                    // These are the index of the first digit and the length a lone zero would
                    // have, and both shift by one after a leading '-'. For -0 they are 1 and 2.
                    // For a lone '-', the index read below is past the end, and Parse wraps the
                    // exception.
                    int minValueBeginning = 0;
                    int minValueCutoff = 1;
                    if (textBuilder[0] == '-')
                    {
                        minValueBeginning++;
                        minValueCutoff++;
                    }

                    // A leading zero may only stand alone or be followed by '.'. So 0 and -0 both
                    // return "0", 0.5 continues, and 012, -01 or 0e5 throw.
                    if (textBuilder[minValueBeginning] == '0')
                    {
                        bool isComma = false;
                        if (textBuilder.Length > minValueCutoff)
                        {
                            // check, whether continues with commata and a number
                            isComma = textBuilder[minValueBeginning + 1] == '.';
                            if (!isComma)
                            {
                                throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mepdn(LeadingZeroFormat, textBuilder.ToString()), line, start));
                            }
                        }

                        if (!isComma)
                        {
                            return "0";
                        }
                    }

                    string tempJSONNumber = textBuilder.ToString();

                    // Rejects a final decimal point, as in 1. ; any other malformed text is left
                    // to the number parse below.
                    if (tempJSONNumber[tempJSONNumber.Length - 1] == '.')
                    {
                        throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mepdn(DecimalPointFormat, tempJSONNumber), line, start));
                    }

                    double val;
                    // The parse only validates the text. The original characters are returned, so
                    // 1.50 keeps its trailing zero.
                    if (!NumberParser.TryParseDouble(tempJSONNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
                    {
                        throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mepdn(InvalidNumberFormat, tempJSONNumber), line, start));
                    }

                    return tempJSONNumber;
                }
                finally
                {
                    // Runs on every exit, including the early "0" return and every throw.
                    spivj.ixncz(textBuilder);
                }
            }

            private string ParseString()
            {
                try
                {
                    insideString = true;
                    bool prevCharWasEscChar = false; // becomes true, if previous character was backslash
                    char token;
                    if (IsAtEnd())
                    {
                        ThrowUnexpectedEnd(UnterminatedStringMessage);
                    }

                    // On a string source, plain text is not appended one character at a time.
                    // afterEscapingPosInJSON marks where the current unescaped run starts,
                    // numElemToCopy counts the characters read since then, and the run is copied
                    // in one call at an escape or at the end. A stream source appends every kept
                    // character as it is read instead.
                    long afterEscapingPosInJSON = GetPosition();
                    int numElemToCopy = 0;
                    bool isEncodedStringType = source.IsStringSource;

                    // A quote ends the loop unless it directly follows an escaping backslash.
                    while (((token = ReadChar()) != '"') || (prevCharWasEscChar == true))
                    {
                        bool isUnicodeEscSeq = false;
                        numElemToCopy++;

                        // True only for a backslash that is not itself escaped, so in \\ the
                        // second backslash clears the flag instead of starting a new escape.
                        prevCharWasEscChar = (token == '\\' && prevCharWasEscChar == false);

                        if (prevCharWasEscChar == true)
                        {
                            if (IsAtEnd())
                            {
                                ThrowUnexpectedEnd(UnterminatedStringMessage);
                            }

                            char escType = PeekChar();
                            if (escType == 'u' || escType == 'U')
                            {
                                ReadChar(); // jump the escType char that was read 
                                token = ReadUnicodeEscape();
                                prevCharWasEscChar = false;
                                isUnicodeEscSeq = true;
                            }
                        }

                        // At a plain escape on a string source, the run before the backslash is
                        // flushed. If the backslash is the run's first character there is nothing
                        // to copy, so the start just moves past it. Otherwise CopySegment copies
                        // count minus one characters, leaving out the backslash, and the run
                        // restarts at the escaped character.
                        if (isEncodedStringType && prevCharWasEscChar)
                        {
                            if (numElemToCopy == 1)
                            {
                                numElemToCopy = 0;
                                afterEscapingPosInJSON++;
                            }
                            else
                            {
                                CopySegment(afterEscapingPosInJSON, numElemToCopy);
                                afterEscapingPosInJSON += numElemToCopy; // also pass the processed esc character in JSON
                                numElemToCopy = 0;
                            }
                        }

                        if (isEncodedStringType && isUnicodeEscSeq) // must be after "if(prevCharWasEscChar == true)", because there is  a boolean variable 'prevCharWasEscChar' set to true, which sometimes brokes the logic in this case 
                        {
                            CopySegment(afterEscapingPosInJSON, numElemToCopy);
                            afterEscapingPosInJSON += (numElemToCopy + 5); // also pass the processed esc character in JSON
                            numElemToCopy = 0;
                            textBuilder.Append(token);
                        }

                        // On a stream source, kept characters are appended directly; an escaping
                        // backslash is skipped because its flag is set.
                        if (isEncodedStringType == false && prevCharWasEscChar == false)
                            textBuilder.Append(token);

                        // Checked after each character, so input that ends inside the string fails
                        // with the unterminated message instead of reading past the end.
                        if (IsAtEnd())
                        {
                            ThrowUnexpectedEnd(UnterminatedStringMessage);
                        }
                    }

                    // The result is empty for "" on either source, or when a string source has
                    // nothing copied and no pending run.
                    if (isEncodedStringType == false || numElemToCopy == 0)
                    {
                        if (textBuilder.Length == 0)
                        {
                            return string.Empty;
                        }
                    }

                    if (isEncodedStringType == false)
                    {
                        // vrat cely string
                        return textBuilder.ToString();
                    }
                    else
                    {
                        // Something has already been copied or decoded, so the last pending run is
                        // appended from the source, and the position is restored afterwards.
                        if ((textBuilder.Length > 0) || (typeof(TSource) == typeof(StreamSource)))
                        {
                            // kopiruj posledny valne segment textu
                            if (numElemToCopy > 0)
                            {
                                long posAfterEsc = GetPosition();

                                Seek(afterEscapingPosInJSON);
                                source.AppendTo(textBuilder, numElemToCopy);
                                Seek(posAfterEsc);
                            }

                            return textBuilder.ToString();
                        }
                        else
                        {
                            // 1. first string token in json document
                            // 2. string must not be decoded
                            // 3. no escape chars inside

                            long posBackup = GetPosition();

                            // Nothing has gone into the builder, so the run comes back as one
                            // substring. This also covers a string whose only escape is its first
                            // character, such as the content \"x: the start moved past the
                            // backslash, and the result is the quote and x.
                            Seek(afterEscapingPosInJSON);
                            string result = source.ReadString(numElemToCopy);
                            Seek(posBackup);

                            return result;
                        }
                    }
                }
                finally
                {
                    // Reset even when an exception is thrown, so line counting resumes after the
                    // string.
                    insideString = false;
                    spivj.ixncz(textBuilder);
                }
            }

            private void CopySegment(long afterEscapingPos, int numElemToCopy)
            {
                // Appends numElemToCopy minus one characters from afterEscapingPos, leaving out
                // the backslash that ends the run, then seeks back so reading continues after the
                // escape. Only string sources reach this, and their AppendTo does not move the
                // position.
                long pos = GetPosition();
                Seek(afterEscapingPos);
                source.AppendTo(textBuilder, numElemToCopy - 1);
                Seek(pos);
            }

            private char ReadUnicodeEscape()
            {
                // Four more characters must be available. The hex digits are read through the
                // source directly, bypassing ReadChar, so the column does not advance for them. A
                // non-hex digit makes Convert.ToInt32 throw FormatException, which Parse wraps.
                // Four digits are at most FFFF, so the value fits in a char.
                if (IsAtEnd() || source.CanAdvance(4) == false)
                {
                    ThrowUnexpectedEnd(UnterminatedStringMessage);
                }

                int asciiCharsToChar = System.Convert.ToInt32(source.ReadString(4), 16);
                return (char)asciiCharsToChar;
            }

            private char ReadChar()
            {
                char next = source.Read();

                if (!insideString)
                {
                    // A '\r' that is followed by '\n' only moves the column, so \r\n counts as one
                    // line break, while a lone '\r' or '\n' starts a new line at column 1.
                    if (next == '\n' || (next == '\r' && PeekChar() != '\n'))
                    {
                        line++;
                        column = 1;
                    }
                    else
                    {
                        column++;
                    }
                }
                else
                {
                    column++;
                }

                return next;
            }

            private char PeekChar()
            {
                return source.Peek();
            }

            private bool IsAtEnd()
            {
                return source.IsAtEnd();
            }

            private void SkipWhitespace()
            {
                while (!IsAtEnd() && IsWhitespace())
                {
                    ReadChar();
                }
            }

            private bool IsWhitespace()
            {
                // Only tab, line feed, carriage return and space count; other Unicode spaces are
                // treated as content. This peeks, so callers check IsAtEnd first.
                char c = PeekChar();
                switch (c)
                {
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                        return true;
                }
                return false;
            }

            private void Expect(char c, string additionalMessage = "")
            {
                // Checks the next non-whitespace character without consuming it, so callers read
                // it themselves. additionalMessage is used in both the end-of-input error and the
                // mismatch error.
                SkipWhitespace();

                if (IsAtEnd())
                {
                    ThrowUnexpectedEnd(additionalMessage);
                }

                char next = PeekChar();

                if (next == c)
                {
                    return;
                }

                throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.uupnn(ExpectedCharFormat, c, next, additionalMessage), line, column));
            }

            private void ExpectEither(char c1, char c2, string additionalMessage = "")
            {
                // Same as Expect, but with two allowed characters; the four format arguments go to
                // olfck.mltnv as an object array.
                SkipWhitespace();

                if (IsAtEnd())
                {
                    ThrowUnexpectedEnd(additionalMessage);
                }

                char next = PeekChar();

                if (next == c1 || next == c2)
                {
                    return;
                }

                throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mltnv(ExpectedCharsFormat, new object[] { c1, c2, next, additionalMessage }), line, column));
            }

            private void Seek(long pos)
            {
                // Offsets belong to the source: a string index for StringSource, and for
                // StreamSource a character counter that Seek also assigns to the underlying
                // stream.
                source.Seek(pos);
            }

            private long GetPosition()
            {
                return source.GetPosition();
            }

            private void ThrowUnexpectedEnd(string additionalMessage = "")
            {
                // Always throws, so code after a call to it runs only when input remains.
                throw new kjsbu(olfck.uupnn(InvalidDocumentFormat, olfck.mepdn(UnexpectedEndFormat, additionalMessage), line, column));
            }
        }

        /// <summary>
        /// Reads through a StreamReader and keeps its own count of characters read, which
        /// GetPosition returns.
        /// </summary>
        private struct StreamSource : IJsonSource
        {
            [ucaht]
            private StreamReader reader;

            private long position;

            public char Read()
            {
                ushort c = (ushort)reader.Read();
                position++;
                return (char)c;
            }

            public void ReadBlock(mbohi<char> buffer)
            {
                // Adds the number of characters actually read, which can be fewer than requested.
                position += reader.Read(buffer.dreug, buffer.ggeae, buffer.qwghj);
            }
            
            public string ReadString(int numChars)
            {
                // Gets a char buffer of numChars from mblsy.iledy, fills it with one ReadBlock,
                // builds the string from its first numChars slots, and then calls fwucj on the
                // builder.
                oxzgl<char, igljk<char>> builder = mblsy.iledy<char>(numChars);
                mbohi<char> buffer = builder.dsegm().khxbq(0, numChars);

                ReadBlock(buffer);

                string result = new string(buffer.dreug, 0, numChars);

                builder.fwucj();

                return result;
            }
            
            public char Peek()
            {
                return (char)reader.Peek();
            }

            public bool IsAtEnd()
            {
                return reader.EndOfStream;
            }

            public void Seek(long p)
            {
                // DiscardBufferedData is needed after moving the base stream; otherwise the reader
                // would keep returning characters buffered from the old place.
                reader.BaseStream.Position = p;
                reader.DiscardBufferedData();
                position = p;
            }

            public long GetPosition()
            {
                return position;
            }

            public void Initialize(object h)
            {
                reader = h as System.IO.StreamReader;
            }
            
            public bool IsStringSource
            {
                get
                {
                    return false;
                }
            }

            public bool CanAdvance(int distance)
            {
                // Compares the character count plus distance against the stream's Length.
                long dest = position + distance;
                return dest > 0 && dest <= reader.BaseStream.Length;
            }

            public void AppendTo(System.Text.StringBuilder stringBuilder, int numElemToCopy)
            {
                // Reads the characters from the reader and advances the position by the same
                // count.
                stringBuilder.EnsureCapacity(stringBuilder.Length + numElemToCopy);

                for (int i = 0; i < numElemToCopy; i++)
                {
                    ushort c = (ushort)reader.Read();
                    stringBuilder.Append((char)c);
                }

                position += numElemToCopy;
            }
        }

        /// <summary>
        /// Indexes straight into the input string. Reading or peeking at the end throws
        /// IndexOutOfRangeException, which Parse wraps, so callers check IsAtEnd first.
        /// </summary>
        private struct StringSource : IJsonSource
        {
            private int position;
            [ucaht]
            private string text;

            public char Read()
            {
                char c = text[position];
                position++;
                return c;
            }

            public void ReadBlock(mbohi<char> buffer)
            {
                // Copies buffer.qwghj characters, starting at the current position, into
                // buffer.dreug at offset buffer.ggeae.
                text.CopyTo(position, buffer.dreug, buffer.ggeae, buffer.qwghj);
                position += buffer.qwghj;
            }
            
            public string ReadString(int numChars)
            {
                string result = text.Substring(position, numChars);
                position += numChars;
                return result;
            }
            
            public char Peek()
            {
                return text[position];
            }

            public bool IsAtEnd()
            {
                return position >= text.Length;
            }

            public void Seek(long p)
            {
                // Narrows to int; the positions passed here come from GetPosition, which stays
                // within the string's range.
                position = (int)p;
            }

            public long GetPosition()
            {
                return position;
            }

            public void Initialize(object h)
            {
                text = h as string;
            }
            
            public bool IsStringSource
            {
                get
                {
                    return true;
                }
            }

            public bool CanAdvance(int distance)
            {
                int dest = position + distance;
                return dest > 0 && dest <= text.Length;
            }

            public void AppendTo(System.Text.StringBuilder stringBuilder, int numElemToCopy)
            {
                // Unlike Read, this leaves the position unchanged; callers seek back afterwards
                // anyway.
                stringBuilder.Append(text, position, numElemToCopy);
            }
        }

        /// <summary>
        /// The operations the parser needs from a character source; IsStringSource selects how
        /// ParseString builds its result.
        /// </summary>
        private interface IJsonSource
        {
            char Read();

            void ReadBlock(mbohi<char> buffer);

            void AppendTo(System.Text.StringBuilder stringBuilder, int numElemToCopy);

            string ReadString(int numChars);

            char Peek();

            bool IsAtEnd();

            void Seek(long p);

            long GetPosition();

            void Initialize(object h);

            bool IsStringSource
            {
                get;
            }

            bool CanAdvance(int distance);
        }
    }
}
