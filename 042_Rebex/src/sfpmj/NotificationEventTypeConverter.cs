/*
 * Converts notification event types to XML names that all end in "Event", such as "NewMailEvent"
 * or "StatusEvent"; Write uses ToText for the name and then writes it, so a bad value stops before
 * output.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts notification event types to their XML text form.
    /// </summary>
    internal class NotificationEventTypeConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, jlafj value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(jlafj value) {
            switch (value) {
                case jlafj.qmpoe: return "CopiedEvent";
                case jlafj.wdfli: return "CreatedEvent";
                case jlafj.hteez: return "DeletedEvent";
                case jlafj.srbvy: return "FreeBusyChangedEvent";
                case jlafj.qpqao: return "ModifiedEvent";
                case jlafj.vsasj: return "MovedEvent";
                case jlafj.nvzsr: return "NewMailEvent";
                case jlafj.vdbjh: return "StatusEvent";
                default:
                    // Values outside the eight cases reach this throw, whose message text and
                    // value go to njxjd.gdgwo.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
