using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "MailboxTypeType":
    /// the type of a recipient, one of the following values:
    /// + Unknown
    /// + OneOff
    /// + Mailbox
    /// + PublicDL
    /// + PrivateDL
    /// + Contact
    /// + PublicFolder
    /// + GroupMailbox
    /// </summary>
    internal class MailboxTypeParser {
        /// <exclude/>
        public static ntedg Parse(string value) {
            // Matching uses ordinal string equality, so each value must match its listed spelling
            // and case exactly; null reaches the final branch and throws.
            if (value == "Unknown")
            {
                return ntedg.nhmpd;
            }
            else if (value == "OneOff")
            {
                return ntedg.vgoqt;
            }
            else if (value == "Mailbox")
            {
                // Each text maps to exactly one enum member, and the order of the checks does not
                // change the result because the listed values are all distinct.
                return ntedg.jdahg;
            }
            else if (value == "PublicDL")
            {
                return ntedg.kpzbe;
            }
            else if (value == "PrivateDL")
            {
                return ntedg.koemx;
            }
            else if (value == "Contact")
            {
                return ntedg.mdcsa;
            }
            else if (value == "PublicFolder")
            {
                return ntedg.ivibg;
            }
            else if (value == "GroupMailbox")
            {
                return ntedg.soziq;
            }
            else
            {
                // Any value not listed above, including an empty string, raises
                // InvalidOperationException instead of defaulting to the Unknown member.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'MailboxTypeType'.", (object)value));
            }
        }
    }
}
