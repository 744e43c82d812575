using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "CalendarItemTypeType":
    /// the type of calendar item, one of the following values:
    /// + Single
    /// + Occurrence
    /// + Exception
    /// + RecurringMaster
    /// </summary>
    internal class CalendarItemTypeParser {
        /// <exclude/>
        public static jbsci Parse(string value) {
            // "Exception" is a calendar item type here, matched as plain text, and it has nothing
            // to do with .NET exceptions.
            if (value == "Single")
            {
                return jbsci.oaeor;
            }
            else if (value == "Occurrence")
            {
                return jbsci.mwyzj;
            }
            else if (value == "Exception")
            {
                return jbsci.otcul;
            }
            else if (value == "RecurringMaster")
            {
                return jbsci.reuwg;
            }
            else
            {
                // Only the four listed types are accepted; any other text, including null, throws.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'CalendarItemTypeType'.", (object)value));
            }
        }
    }
}
