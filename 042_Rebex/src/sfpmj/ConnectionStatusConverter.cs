/*
 * Maps connection status values to "OK" or "Closed" and writes the name as XML text; Write relies
 * on ToText for both the mapping and the validation.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts connection statuses to their XML text form.
    /// </summary>
    internal class ConnectionStatusConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, hjrzo value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(hjrzo value) {
            switch (value) {
                case hjrzo.sqdvo: return "OK";
                case hjrzo.fuzcn: return "Closed";
                default:
                    // Only sqdvo and fuzcn are accepted; every other value throws
                    // ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
