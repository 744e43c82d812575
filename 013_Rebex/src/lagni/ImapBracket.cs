using System;

namespace lagni
{
    /// <summary>
    /// Symbol for Imap grouping brackets, since there is difference between instances of ")" and ")".
    /// </summary>
    internal class ImapBracket
    {
        /// <summary>
        /// Holds the exact text written into the command; the instances are told apart by
        /// reference, not by this text.
        /// </summary>
        private readonly string token;

        /// <summary>
        /// Represents opening bracket in Imap command.
        /// </summary>
        public static readonly ImapBracket Open = new ImapBracket("(");

        /// <summary>
        /// Represents closing bracket in Imap command.
        /// </summary>
        public static readonly ImapBracket Close = new ImapBracket(")");

        /// <summary>
        /// The private constructor limits instances to Open and Close, so reference comparison is
        /// enough to recognise a bracket.
        /// </summary>
        private ImapBracket(string token)
        {
            this.token = token;
        }

        /// <summary>
        /// Returns the string representation of the object.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the current <see cref="ImapBracket"/>.</returns>
        public override string ToString()
        {
            return token;
        }
    }
}
