using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "BodyTypeType":
    /// the body type of a message, either HTML or Text.
    /// </summary>
    internal class BodyTypeParser {
        /// <exclude/>
        public static odhse Parse(string value) {
            // The comparison is exact and case-sensitive, so "html" or " HTML" fall through to the
            // exception; a null value matches neither branch and also throws.
            if (value == "HTML")
            {
                return odhse.uizil;
            }
            else if (value == "Text")
            {
                return odhse.tvaza;
            }
            else
            {
                // Every text outside the two listed values ends here, with the message naming the
                // rejected text and the type.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'BodyTypeType'.", (object)value));
            }
        }
    }
}
