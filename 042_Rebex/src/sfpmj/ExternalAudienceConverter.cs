/*
 * Converts external audience settings to "None", "Known" or "All" and writes the chosen name as
 * XML text through Write.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts external audience settings to their XML text form.
    /// </summary>
    internal class ExternalAudienceConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, kbumg value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(kbumg value) {
            switch (value) {
                case kbumg.ovwok: return "None";
                case kbumg.rfxyf: return "Known";
                case kbumg.ykzjq: return "All";
                default:
                    // Anything outside those three values raises ArgumentOutOfRangeException, with
                    // the value passed to njxjd.gdgwo for the message.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
