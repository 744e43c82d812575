/*
 * Turns search containment comparison values into their XML names, and each combined form such as
 * "LooseAndIgnoreCase" has its own case and its own fixed string. Write calls ToText and hands the
 * string to the XmlWriter.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts search containment comparisons to their XML text form.
    /// </summary>
    internal class ContainmentComparisonConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, jkmrl value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(jkmrl value) {
            switch (value) {
                case jkmrl.czrpc: return "Exact";
                case jkmrl.ngidj: return "IgnoreCase";
                case jkmrl.ufibc: return "IgnoreNonSpacingCharacters";
                case jkmrl.uylss: return "Loose";
                case jkmrl.vfyhi: return "IgnoreCaseAndNonSpacingCharacters";
                case jkmrl.dpoqd: return "LooseAndIgnoreCase";
                case jkmrl.ruqsd: return "LooseAndIgnoreNonSpace";
                case jkmrl.tnrlj: return "LooseAndIgnoreCaseAndIgnoreNonSpace";
                // A value matching none of the eight cases, for example an integer cast to jkmrl,
                // throws instead of producing text.
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
