/*
 * Holds a message identifier and an attachment identifier as one string. Inside each part, every
 * ',' and '^' is escaped with a preceding '^', and the two parts are joined with ','. The public
 * constructor parses such a string: it checks every escape and requires exactly one bare separator
 * between two non-empty parts, then decodes each part. The internal constructor encodes two given
 * parts. The encoded string is kept in id and drives equality, hashing, ToString and both implicit
 * conversions.
 */
using System.Text;

namespace Rebex.Net
{
    public class GraphAttachmentId : System.IEquatable<GraphAttachmentId>
    {
        internal string MessageId { get; private set; }

        internal string AttachmentId { get; private set; }

        private const char Separator = ',';
        private const char Escape = '^';

        /// <summary>
        /// The encoded form; for the public constructor it is the input exactly as given. The
        /// parser accepts only '^^' and '^,' as escapes plus one bare ',', so each pair of parts
        /// has a single spelling, and comparing id compares both parts.
        /// </summary>
        private string id;

        public GraphAttachmentId(string value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException(nameof(value), "Value cannot be null.");
            }

            // message ID is processed first, then attachment ID

            int separator = -1;
            // Example: in "a^,b,c" the '^' at index 1 skips the escaped ',' at index 2, so the
            // bare separator is found at index 4, giving "a^,b" and "c".
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == Escape)
                {
                    // skip next character (which has to be an escaped character)
                    i++;
                    if (i >= value.Length || (value[i] != Escape && value[i] != Separator))
                    {
                        throw new System.ArgumentException("Invalid Graph attachment ID specified.", nameof(value));
                    }
                    continue;
                }

                if (value[i] == Separator)
                {
                    if (separator != -1)
                    {
                        throw new System.ArgumentException("Invalid Graph attachment ID specified.", nameof(value));
                    }
                    separator = i;
                }
            }

            // Rejects a missing bare separator (still -1), one at index 0 and one at the last
            // index, so neither part can be empty.
            if (separator <= 0 || separator >= value.Length - 1)
            {
                throw new System.ArgumentException("Invalid Graph attachment ID specified.", nameof(value));
            }

            id = value;
            // Decode turns "a^,b" back into "a,b".
            MessageId = Decode(value.Substring(0, separator));
            AttachmentId = Decode(value.Substring(separator + 1));
        }

        internal GraphAttachmentId(string messageId, string attachmentId)
        {
            if (messageId == null)
            {
                throw new System.ArgumentNullException(nameof(messageId), "Value cannot be null.");
            }

            if (attachmentId == null)
            {
                throw new System.ArgumentNullException(nameof(attachmentId), "Value cannot be null.");
            }

            MessageId = messageId;
            AttachmentId = attachmentId;

            // Example: parts "a,b" and "c" encode to "a^,b,c", which the public constructor parses
            // back into the same parts.
            id = string.Format("{0}{1}{2}", Encode(messageId), Separator, Encode(attachmentId));
        }

        private static string Decode(string value)
        {
            // Returns the same string when it holds nothing to unescape.
            if (value.IndexOf(Escape) < 0)
            {
                return value;
            }

            var result = new StringBuilder();

            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == Escape)
                {
                    // skip the next character (which
                    // has to be an escaped character)
                    i++;
                    // A dangling '^' or an escape of any other character throws, matching the
                    // constructor's scan.
                    if (i >= value.Length || (value[i] != Escape && value[i] != Separator))
                    {
                        throw new System.ArgumentException("The string is encoded incorrectly.", nameof(value));
                    }
                }

                result.Append(value[i]);
            }

            return result.ToString();
        }

        private static string Encode(string value)
        {
            // A part holding neither special character is used as is.
            if (value.IndexOf(Escape) < 0 && value.IndexOf(Separator) < 0)
            {
                return value;
            }

            var result = new StringBuilder();

            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == Escape || value[i] == Separator)
                {
                    result.Append(Escape);
                }

                result.Append(value[i]);
            }

            return result.ToString();
        }

        public static implicit operator GraphAttachmentId(string value)
        {
            return new GraphAttachmentId(value);
        }

        public static implicit operator string(GraphAttachmentId value)
        {
            return value.id;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        /// <summary>
        /// Any object that is not a GraphAttachmentId becomes null through 'as' and compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as GraphAttachmentId);
        }

        public bool Equals(GraphAttachmentId other)
        {
            if (other == null)
            {
                return false;
            }

            // Ordinal comparison of the encoded forms; GetHashCode hashes the same string, so the
            // two agree.
            return id.Equals(other.id);
        }

        public override string ToString()
        {
            return id;
        }
    }
}
