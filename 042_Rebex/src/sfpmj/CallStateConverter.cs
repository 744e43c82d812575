/*
 * Maps each call state value to a fixed English name and writes that name as XML text; Write
 * delegates to ToText, so both share one mapping and one failure path.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts call states to their XML text form.
    /// </summary>
    internal class CallStateConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, zwqpy value) {
            // ToText runs before WriteValue, so an unmapped value throws without sending anything
            // to the writer.
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(zwqpy value) {
            switch (value) {
                case zwqpy.vhabw: return "Idle";
                case zwqpy.awdhm: return "Connecting";
                case zwqpy.hbvrn: return "Alerted";
                case zwqpy.cudhj: return "Connected";
                case zwqpy.maqlh: return "Disconnected";
                case zwqpy.ybecv: return "Incoming";
                case zwqpy.ncthf: return "Transferring";
                case zwqpy.dysun: return "Forwarding";
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
