/*
 * Converts connection quality ratings to the names "Excellent", "Good", "Fair" and "Poor"; Write
 * sends ToText's result to the XmlWriter, so both share the same range check.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts connection quality ratings to their XML text form.
    /// </summary>
    internal class ConnectionQualityConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, aqord value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(aqord value) {
            switch (value) {
                case aqord.wtyca: return "Excellent";
                case aqord.uqmqp: return "Good";
                case aqord.vxpcd: return "Fair";
                case aqord.vnads: return "Poor";
                default:
                    // The offending value is passed along with the format text to njxjd.gdgwo to
                    // form the exception message.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
