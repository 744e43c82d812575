/*
 * Maps traversal depth values to "Shallow" or "Deep" and writes the name as XML text through
 * Write.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts traversal depths to their XML text form.
    /// </summary>
    internal class TraversalConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, voggw value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(voggw value) {
            switch (value) {
                case voggw.jljsg: return "Shallow";
                case voggw.lwcig: return "Deep";
                default:
                    // Only jljsg and lwcig are accepted; any other value throws before a name is
                    // returned.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
