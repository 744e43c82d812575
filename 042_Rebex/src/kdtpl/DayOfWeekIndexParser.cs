using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "DayOfWeekIndexType":
    /// the week within a month, one of the following values:
    /// + First
    /// + Second
    /// + Third
    /// + Fourth
    /// + Last
    /// </summary>
    internal class DayOfWeekIndexParser {
        /// <exclude/>
        public static kgofu Parse(string value) {
            // Only five week positions exist; there is no "Fifth", so the final week of a month
            // can only be expressed as "Last".
            if (value == "First")
            {
                return kgofu.waznc;
            }
            else if (value == "Second")
            {
                return kgofu.iotvt;
            }
            else if (value == "Third")
            {
                return kgofu.ufgck;
            }
            else if (value == "Fourth")
            {
                return kgofu.dctmh;
            }
            else if (value == "Last")
            {
                return kgofu.gqjlx;
            }
            else
            {
                // Ordinal numbers such as "1" or "1st" are rejected, and so are lower-case names.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'DayOfWeekIndexType'.", (object)value));
            }
        }
    }
}
