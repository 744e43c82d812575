using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "LocationSourceType":
    /// the type of location source, one of the following values:
    /// + None
    /// + LocationServices
    /// + PhonebookServices
    /// + Device
    /// + Contact
    /// + Resource
    /// </summary>
    internal class LocationSourceParser {
        /// <exclude/>
        public static esyrw Parse(string value) {
            // Both this parser and the mailbox-type parser accept "Contact", but each returns a
            // member of its own enum, so the same text has different meanings by context.
            if (value == "None")
            {
                return esyrw.akset;
            }
            else if (value == "LocationServices")
            {
                return esyrw.qiofy;
            }
            else if (value == "PhonebookServices")
            {
                return esyrw.anfjy;
            }
            else if (value == "Device")
            {
                return esyrw.fbgfx;
            }
            else if (value == "Contact")
            {
                return esyrw.ypkqo;
            }
            else if (value == "Resource")
            {
                return esyrw.vwbfa;
            }
            else
            {
                // Unlisted text, an empty string or null throw here, including a differently cased
                // form such as "none".
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'LocationSourceType'.", (object)value));
            }
        }
    }
}
