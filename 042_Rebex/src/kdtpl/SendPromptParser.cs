using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "SendPromptType":
    /// the type of command whose response message is being sent, one of three values:
    /// + None
    /// + Send
    /// + VotingOption
    /// </summary>
    internal class SendPromptParser {
        /// <exclude/>
        public static xasou Parse(string value) {
            // "None" is an accepted value with its own member, and is separate from the error case
            // for unlisted text.
            if (value == "None")
            {
                return xasou.hpvei;
            }
            else if (value == "Send")
            {
                return xasou.hnkkv;
            }
            else if (value == "VotingOption")
            {
                return xasou.tlqij;
            }
            else
            {
                // Null and any other text end in this exception, with the value and type named in
                // the message.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'SendPromptType'.", (object)value));
            }
        }
    }
}
