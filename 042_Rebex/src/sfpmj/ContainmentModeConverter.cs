/*
 * Converts search containment modes to names such as "FullString", "Prefixed" or "ExactPhrase" for
 * XML; Write gets the name from ToText and writes it, so an unknown mode fails in ToText before
 * any output.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts search containment modes to their XML text form.
    /// </summary>
    internal class ContainmentModeConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, ysxfx value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(ysxfx value) {
            // Each accepted value returns at once, so the switch needs no break statements.
            switch (value) {
                case ysxfx.ucssg: return "FullString";
                case ysxfx.qmfrz: return "Prefixed";
                case ysxfx.qaxgg: return "Substring";
                case ysxfx.wvubk: return "PrefixOnWords";
                case ysxfx.ereet: return "ExactPhrase";
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
