/*
 * Maps privacy levels to "None", "Private", "Secret" or "Public" and writes the name as XML text;
 * Write delegates the mapping and validation to ToText.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts privacy levels to their XML text form.
    /// </summary>
    internal class PrivacyLevelConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, cmxbn value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(cmxbn value) {
            switch (value) {
                case cmxbn.lojjj: return "None";
                case cmxbn.vxxfp: return "Private";
                case cmxbn.dppuu: return "Secret";
                case cmxbn.feltd: return "Public";
                default:
                    // An undefined value, such as an integer cast to cmxbn, throws
                    // ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
