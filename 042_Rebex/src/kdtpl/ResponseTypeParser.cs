using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "ResponseTypeType":
    /// the meeting response type, one of the following values:
    /// + Unknown
    /// + Organizer
    /// + Tentative
    /// + Accept
    /// + Decline
    /// + NoResponseReceived
    /// </summary>
    internal class ResponseTypeParser {
        /// <exclude/>
        public static kgeqt Parse(string value) {
            // "Unknown" is a valid response with its own member, so it is distinct from the
            // exception raised for unlisted text.
            if (value == "Unknown")
            {
                return kgeqt.xwrru;
            }
            else if (value == "Organizer")
            {
                return kgeqt.zdreo;
            }
            else if (value == "Tentative")
            {
                return kgeqt.nmxwf;
            }
            else if (value == "Accept")
            {
                return kgeqt.kcpgb;
            }
            else if (value == "Decline")
            {
                return kgeqt.lxaqq;
            }
            else if (value == "NoResponseReceived")
            {
                // "NoResponseReceived" must match as one word with this exact casing.
                return kgeqt.tqtbb;
            }
            else
            {
                // Unlisted response text throws; there is no fallback to the Unknown member.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ResponseTypeType'.", (object)value));
            }
        }
    }
}
