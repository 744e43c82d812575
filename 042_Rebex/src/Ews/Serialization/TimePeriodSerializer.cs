/*
 * Turns a TimePeriod into the XML text Day, Month or Total, written through an XmlWriter or
 * returned as a string, with the same three cases in both methods.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class TimePeriodSerializer {
        public static void Write(XmlWriter writer, TimePeriod value) {
            // Each case returns after one write, so a call emits exactly one token.
            switch (value) {
                case TimePeriod.Day:
                    writer.WriteValue("Day");
                    return;
                case TimePeriod.Month:
                    writer.WriteValue("Month");
                    return;
                case TimePeriod.Total:
                    writer.WriteValue("Total");
                    return;
                // Values outside the three cases throw before the writer is touched.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((TimePeriod) (value))));;
            }
        }

        public static string ToXmlString(TimePeriod value) {
            switch (value) {
                case TimePeriod.Day:
                    return "Day";
                case TimePeriod.Month:
                    return "Month";
                case TimePeriod.Total:
                    return "Total";
                // The string form rejects the same values.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((TimePeriod) (value))));;
            }
        }
    }
}
