/*
 * Turns a diaan value into "Dismiss" or "Snooze", written into an XmlWriter or returned. Both
 * methods throw ArgumentOutOfRangeException for any other value.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class ReminderActionTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, diaan value) {
            switch(value) {
                case diaan.qwmee:
                    xml.WriteValue("Dismiss");
                    break;
                case diaan.ahxpc:
                    xml.WriteValue("Snooze");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same strings WriteValue writes. For example, diaan.ahxpc gives "Snooze".
        /// Keep both switches in step when diaan changes.
        /// </summary>
        public static string ToXmlValue(diaan value) {
            switch(value) {
                case diaan.qwmee:
                    return "Dismiss";
                case diaan.ahxpc:
                    return "Snooze";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
