using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "ClientExtensionTypeType":
    /// the type of the extension, one of the following values:
    /// + Default
    /// + Private
    /// + MarketPlace
    /// </summary>
    internal class ClientExtensionTypeParser {
        /// <exclude/>
        public static nynnn Parse(string value) {
            // "MarketPlace" is matched with its capital P exactly, so "Marketplace" is rejected.
            if (value == "Default")
            {
                return nynnn.vogtf;
            }
            else if (value == "Private")
            {
                return nynnn.zqyxd;
            }
            else if (value == "MarketPlace")
            {
                return nynnn.hkzvt;
            }
            else
            {
                // Anything other than the three values, including null, raises
                // InvalidOperationException.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ClientExtensionTypeType'.", (object)value));
            }
        }
    }
}
