/*
 * Converts TrackingReportTemplate, Summary or RecipientPath, into fixed XML text, either written
 * through an XmlWriter or returned as a string; both methods repeat one mapping.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class TrackingReportTemplateSerializer {
        public static void Write(XmlWriter writer, TrackingReportTemplate value) {
            TrackingReportTemplate current;
            current = value;
            // The switch tests a local copy of value, and the spelling is hard-coded, so
            // RecipientPath goes out exactly as written here.
            switch (current)
            {
                case TrackingReportTemplate.Summary:
                    writer.WriteValue("Summary");
                    break;
                case TrackingReportTemplate.RecipientPath:
                    writer.WriteValue("RecipientPath");
                    break;
                // Other values throw before anything reaches the writer.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((TrackingReportTemplate) (value))));;
            }
        }

        public static string ToXmlString(TrackingReportTemplate value) {
            TrackingReportTemplate current;
            current = value;
            switch (current)
            {
                case TrackingReportTemplate.Summary:
                    return "Summary";
                case TrackingReportTemplate.RecipientPath:
                    return "RecipientPath";
                // Unmatched values throw with the value shown in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((TrackingReportTemplate) (value))));;
            }
        }
    }
}
