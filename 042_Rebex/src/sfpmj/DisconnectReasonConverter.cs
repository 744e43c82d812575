/*
 * Maps disconnect reasons to XML names, with blbps written as "None" and dfyye as "Other"; Write
 * passes ToText's string to the XmlWriter.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts disconnect reasons to their XML text form.
    /// </summary>
    internal class DisconnectReasonConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, gqcfo value) {
            // WriteValue escapes text as needed, though these fixed names contain no characters
            // that need escaping.
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(gqcfo value) {
            switch (value) {
                case gqcfo.blbps: return "None";
                case gqcfo.cgfmq: return "UserBusy";
                case gqcfo.cggwl: return "NoAnswer";
                case gqcfo.qachg: return "Unavailable";
                case gqcfo.dfyye: return "Other";
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
