using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "ClientExtensionProvidedToType":
    /// which users an extension is provided to, one of the following values:
    /// + Everyone
    /// + SpecificUsers
    /// </summary>
    internal class ClientExtensionProvidedToParser {
        /// <exclude/>
        public static mbhcv Parse(string value) {
            // Only the exact texts "Everyone" and "SpecificUsers" are accepted; there is no
            // default for an empty value.
            if (value == "Everyone")
            {
                return mbhcv.dftlm;
            }
            else if (value == "SpecificUsers")
            {
                return mbhcv.afigo;
            }
            else
            {
                // The message formats the rejected text into the error, so a caller can see which
                // value failed.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ClientExtensionProvidedToType'.", (object)value));
            }
        }
    }
}
