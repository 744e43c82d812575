/*
 * Maps the four DisableReason values to fixed XML text, either emitted through an XmlWriter or
 * returned as a string. Write and ToXmlString hold duplicate switches that must list the same
 * cases with the same spelling.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class DisableReasonSerializer {
        public static void Write(XmlWriter writer, DisableReason value) {
            // Spellings are literal and keep their casing exactly as written; for example
            // OWAClientPerformance keeps its capital letters rather than being derived from the
            // enum name.
            switch (value) {
                case DisableReason.NoReason:
                    writer.WriteValue("NoReason");
                    return;
                case DisableReason.OutlookClientPerformance:
                    writer.WriteValue("OutlookClientPerformance");
                    return;
                case DisableReason.OWAClientPerformance:
                    writer.WriteValue("OWAClientPerformance");
                    return;
                case DisableReason.MobileClientPerformance:
                    writer.WriteValue("MobileClientPerformance");
                    return;
                // A value outside the four cases, such as a cast integer, throws before the writer
                // is touched.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((DisableReason) (value))));;
            }
        }

        public static string ToXmlString(DisableReason value) {
            switch (value) {
                case DisableReason.NoReason:
                    return "NoReason";
                case DisableReason.OutlookClientPerformance:
                    return "OutlookClientPerformance";
                case DisableReason.OWAClientPerformance:
                    return "OWAClientPerformance";
                case DisableReason.MobileClientPerformance:
                    return "MobileClientPerformance";
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((DisableReason) (value))));;
            }
        }
    }
}
