using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "SensitivityChoicesType":
    /// the sensitivity of an item, one of the following values:
    /// + Normal
    /// + Personal
    /// + Private
    /// + Confidential
    /// </summary>
    internal class SensitivityChoicesParser {
        /// <exclude/>
        public static Rebex.Exchange.SensitivityChoicesType Parse(string value) {
            // The result is a member of the public SensitivityChoicesType enum, not one of the
            // internal enums that the other parsers return.
            if (value == "Normal")
            {
                return Rebex.Exchange.SensitivityChoicesType.Normal;
            }
            else if (value == "Personal")
            {
                return Rebex.Exchange.SensitivityChoicesType.Personal;
            }
            else if (value == "Private")
            {
                return Rebex.Exchange.SensitivityChoicesType.Private;
            }
            else if (value == "Confidential")
            {
                return Rebex.Exchange.SensitivityChoicesType.Confidential;
            }
            else
            {
                // Lower-case forms such as "private" are rejected, because each check is an exact
                // match.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'SensitivityChoicesType'.", (object)value));
            }
        }
    }
}
