using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "ClientExtensionScopeType":
    /// the scope of the client extension, one of the following values:
    /// + None
    /// + User
    /// + Organization
    /// + Default
    /// </summary>
    internal class ClientExtensionScopeParser {
        /// <exclude/>
        public static cznvs Parse(string value) {
            // "None" and "Default" are distinct accepted values and map to different members;
            // neither serves as the fallback for unknown text.
            if (value == "None")
            {
                return cznvs.vuhkd;
            }
            else if (value == "User")
            {
                return cznvs.waofj;
            }
            else if (value == "Organization")
            {
                return cznvs.ifuro;
            }
            else if (value == "Default")
            {
                return cznvs.ixegd;
            }
            else
            {
                // Unknown scope text is rejected rather than mapped to None or Default.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ClientExtensionScopeType'.", (object)value));
            }
        }
    }
}
