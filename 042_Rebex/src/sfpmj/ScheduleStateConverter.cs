/*
 * Converts schedule states to "Disabled", "Enabled" or "Scheduled" for XML; Write passes the
 * string returned by ToText to the XmlWriter.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts schedule states to their XML text form.
    /// </summary>
    internal class ScheduleStateConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, xxxby value) {
            // If ToText throws, WriteValue is never reached and nothing is written.
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(xxxby value) {
            switch (value) {
                case xxxby.pmaal: return "Disabled";
                case xxxby.vbpzu: return "Enabled";
                case xxxby.clcdp: return "Scheduled";
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
