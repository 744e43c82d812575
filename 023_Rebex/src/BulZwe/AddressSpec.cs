/*
 * Parses an e-mail address spec from a header, with or without angle brackets and an optional
 * leading route, into a local part and an optional domain. Parse is the entry point: it optionally
 * strips the route with SkipRoute, reads the local part with ReadLocalPart (which uses
 * ReadDotAtomText), then reads the domain with ReadDomain (which dispatches to ReadDomainLiteral
 * or ReadDomainText). All of these share one HeaderReader cursor and advance it as they go. The
 * pieces are joined into one "local@domain" string and split again by the string constructor. An
 * instance is immutable once built.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;

namespace BulZwe
{
    /// <summary>
    /// Parses and stores the address spec separated by @.
    ///
    /// E.g.: john@example.com is stored as "john" in the local part and "example.com" in the domain.
    ///
    /// </summary>
    [Serializable]
    internal class AddressSpec
    {
        /// <summary>
        /// Never null: the (string, string) constructor rejects null, and the string constructor
        /// takes the first Split segment.
        /// </summary>
        private readonly string _localPart;
        /// <summary>
        /// Null means the address has no '@' part. ToString and Encode then write no '@'.
        /// </summary>
        private readonly string _domain;

        /// <summary>
        /// Created on first access to Empty and reused after that.
        /// </summary>
        private static AddressSpec _empty;

        /// <summary>
        /// Parse returns this shared instance when both the local part and the domain come out
        /// empty.
        /// </summary>
        internal static AddressSpec Empty
        {
            get
            {
                if (_empty == null)
                    _empty = new AddressSpec("", null);
                return _empty;
            }
        }

        /// <summary>
        /// True only for an empty local part with a null domain. A local part of "" with a domain
        /// of "" is not empty.
        /// </summary>
        internal bool IsEmpty
        {
            get { return _localPart.Length == 0 && _domain == null; }
        }

        internal AddressSpec(string localPart, string domain)
        {
            if (localPart == null)
                throw new ArgumentNullException("localPart");
            _localPart = localPart;
            _domain = domain;
        }

        internal string LocalPart
        {
            get { return _localPart; }
        }

        internal string Domain
        {
            get { return _domain; }
        }

        /// <summary>
        /// The local part is always written, even when it is empty. So ("john", null) gives "john"
        /// and ("john", "") gives "john@".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(_localPart.ToString());
            if (_domain != null)
            {
                sb.Append('@');
                sb.Append(_domain.ToString());
            }

            return sb.ToString();
        }

        public void Encode(TextWriter writer)
        {
            if (_localPart.Length > 0)
                writer.Write(_localPart.ToString());
            if (_domain != null)
            {
                writer.Write("@");
                writer.Write(_domain.ToString());
            }
        }

        /// <summary>
        /// Collects domain text up to the end, or up to ',', ';' or ':'. It also stops at '&lt;'
        /// outside brackets or at '&gt;' inside them; that terminator is left unread. Atoms are
        /// read whole, so "example.com" arrives in a single ReadAtom call. Other non-atom
        /// characters are copied one at a time.
        /// </summary>
        static private string ReadDomainText(HeaderReader reader, bool inBrackets)
        {
            int commentPosition = -1;
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (reader.IsEnd || reader.Current == ',' || reader.Current == ';' || reader.Current == ':')
                {
                    // Inside brackets the list separators are consumed together with whitespace
                    // and comments, so the caller continues past them.
                    if (inBrackets)
                        reader.Skip(',', ';');
                    break;
                }
                if (!inBrackets && reader.Current == '<' || inBrackets && reader.Current == '>')
                    break;
                // Outside brackets a comment is skipped, but its start is remembered in case
                // nothing follows it.
                if (!inBrackets && reader.Current == '(')
                {
                    commentPosition = reader.Position;
                    reader.Skip();
                    continue;
                }

                if (!HeaderReader.IsAtomChar(reader.Current))
                {
                    sb.Append(reader.Current);
                    reader.Read();
                }
                else
                {

                    Word atom = reader.ReadAtom();
                    sb.Append(atom);
                }

                // Text after the comment means the comment was inside the domain, so the rewind is
                // cancelled.
                commentPosition = -1;
                if (inBrackets)
                    reader.Skip();
                else
                    reader.SkipWhiteSpace();
            }
            // A trailing comment is rewound to and left unread, so that the caller can still see
            // it.
            if (commentPosition >= 0)
                reader.Position = commentPosition;
            return sb.ToString();
        }

        static private string ReadDomainLiteral(HeaderReader reader)
        {
            reader.Expect('[');
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                reader.Skip();
                char ch = reader.Read();
                if (ch == ']')
                    break;
                if (ch == '\\')
                    ch = reader.Read();
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Skips whitespace and comments first, so a literal is recognised even after "@ ".
        /// </summary>
        static private string ReadDomain(HeaderReader reader, bool inBrackets)
        {
            reader.Skip();
            if (reader.Current == '[')
                return ReadDomainLiteral(reader);
            return ReadDomainText(reader, inBrackets);
        }

        static private void SkipRoute(HeaderReader reader, bool inBrackets)
        {
            reader.Skip();
            if (reader.Current != '@')
                return;
            reader.Read();
            while (reader.Current != ':')
            {
                string domain = ReadDomain(reader, inBrackets);
                // An empty domain means nothing was consumed, so one character is read to keep the
                // loop moving.
                if (domain.Length == 0)
                    reader.Read();
                if (inBrackets)
                    reader.Skip('>');
                reader.Skip(',', ';', '@');
                // Ends quietly, without the ':' check, when the header ends inside the route.
                if (reader.IsEnd)
                    return;
            }
            reader.Expect(':');
            reader.Skip();
        }

        /// <summary>
        /// Reads dotted atom text until the end, '@' or '&gt;'. Whitespace after each dot and after
        /// each atom is skipped, so "john . smith" yields "john.smith".
        /// </summary>
        static private string ReadDotAtomText(HeaderReader reader)
        {
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (reader.IsEnd || reader.Current == '@' || reader.Current == '>')
                    break;
                if (reader.Current == '.')
                {
                    sb.Append('.');
                    reader.Read();
                    reader.SkipWhiteSpace();
                    continue;
                }
                // Text before a ':' is discarded, so "group: john@x" yields "john".
                if (reader.Current == ':')
                {
                    sb.Length = 0;
                    reader.Read();
                    reader.Skip();
                    continue;
                }
                if (!HeaderReader.IsAtomChar(reader.Current))
                {
                    sb.Append(reader.Current);
                    reader.Read();
                }
                else
                {
                    Word atom = reader.ReadAtom();
                    sb.Append(atom);
                    reader.Skip();
                }
            }

            // Drops a single trailing ';' from the collected text.
            if (sb.Length > 0 && sb[sb.Length - 1] == ';')
                sb.Length -= 1;
            return sb.ToString();
        }

        /// <summary>
        /// Joins quoted strings and dot-atom runs until '@', '&gt;' or the end, which is left
        /// unread. A trailing '&gt;' in the collected text is dropped.
        /// </summary>
        static private string ReadLocalPart(HeaderReader reader)
        {
            reader.Skip();
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (reader.IsEnd)
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] == '>')
                        sb.Length -= 1;
                    return sb.ToString();
                }

                switch (reader.Current)
                {
                    case '"':
                        QuotedString quoted = reader.ReadQuotedString();
                        sb.Append(quoted.ToString());
                        break;
                    case '@':
                    case '>':
                        if (sb.Length > 0 && sb[sb.Length - 1] == '>')
                            sb.Length -= 1;
                        return sb.ToString();
                    default:
                        string text = ReadDotAtomText(reader);
                        sb.Append(text.ToString());
                        break;
                }

                reader.Skip();
            }
        }

        static public AddressSpec Parse(HeaderReader reader)
        {
            reader.Skip();
            bool inBrackets = false;
            if (reader.Current == '<')
            {
                reader.Read();
                reader.Skip();
                inBrackets = true;
            }
            // A route can appear only immediately after the opening bracket, or at the start of
            // the spec.
            if (reader.Current == '@')
                SkipRoute(reader, inBrackets);
            string localPart = ReadLocalPart(reader);
            // With no '@', the spec has only a local part and a null domain.
            if (reader.IsEnd)
            {
                if (localPart.Length == 0)
                    return null;
                return new AddressSpec(localPart, null);
            }
            // Inside brackets, a '>' right after the local part also means that there is no
            // domain, and the '>' is consumed here.
            if (reader.Current == '>')
            {
                reader.Read();
                if (localPart.Length == 0)
                    return null;
                return new AddressSpec(localPart, null);
            }
            reader.Expect('@');
            string domain = ReadDomain(reader, inBrackets);
            // Skips any remaining text up to the closing '>', so it is not read as part of a later
            // token.
            if (inBrackets)
                reader.SkipTo('>');
            string address;
            // An empty domain after '@' keeps only the local part, so "john@" becomes ("john",
            // null).
            if (domain.Length == 0)
            {
                if (localPart.Length == 0)
                    return Empty;
                address = localPart;
            }
            else if (localPart.Length > 0)
            {
                // Stray '@' characters at the join are removed, so that exactly one '@' separates
                // the two parts.
                localPart = localPart.TrimEnd('@');
                domain = domain.TrimStart('@');
                address = string.Format(CultureInfo.InvariantCulture, "{0}@{1}", localPart, domain);
            }
            else
                address = domain;

            // Trimming '@' at both ends keeps the string constructor from producing an empty local
            // part or domain at the edges.
            return new AddressSpec(address.Trim('@'));
        }

        /// <summary>
        /// Splits on '@'. The text before the first '@' becomes the local part, and the text
        /// between the first and second '@' becomes the domain. With no '@', the domain stays null.
        /// </summary>
        internal AddressSpec(string address)
        {
            string[] parts = address.Split('@');
            if (parts.Length == 0)
            {
                _localPart = "";
                return;
            }
            _localPart = parts[0];
            if (parts.Length > 1)
                _domain = parts[1];
        }
    }
}
