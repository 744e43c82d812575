using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "LegacyFreeBusyType":
    /// the free/busy status, one of the following values:
    /// + Free
    /// + Tentative
    /// + Busy
    /// + OOF
    /// + WorkingElsewhere
    /// + NoData
    /// </summary>
    internal class LegacyFreeBusyParser {
        /// <exclude/>
        public static yellw Parse(string value) {
            // "OOF" must be upper case and "WorkingElsewhere" and "NoData" must be written as one
            // word each; any other spelling throws.
            if (value == "Free")
            {
                return yellw.stftx;
            }
            else if (value == "Tentative")
            {
                return yellw.mmuem;
            }
            else if (value == "Busy")
            {
                return yellw.mnebt;
            }
            else if (value == "OOF")
            {
                return yellw.vwpze;
            }
            else if (value == "WorkingElsewhere")
            {
                return yellw.kagus;
            }
            else if (value == "NoData")
            {
                // NoData is an accepted value and maps to its own member; it is not the result for
                // unknown text.
                return yellw.zwtrc;
            }
            else
            {
                // Unlisted status text, null or empty, throws here instead of being treated as
                // NoData.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'LegacyFreeBusyType'.", (object)value));
            }
        }
    }
}
