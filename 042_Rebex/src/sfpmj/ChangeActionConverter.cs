/*
 * Gives each change action one of three names, "Create", "Delete" or "Update", and writes it as
 * XML text through Write.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts change actions to their XML text form.
    /// </summary>
    internal class ChangeActionConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, deicc value) {
            // Because the string is built first, a bad value raises before the writer receives any
            // output.
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(deicc value) {
            switch (value) {
                case deicc.zxjlt: return "Create";
                case deicc.rzxjd: return "Delete";
                case deicc.shqzb: return "Update";
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
