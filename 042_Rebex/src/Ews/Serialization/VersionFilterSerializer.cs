/*
 * Converts a VersionFilter into the XML text All, Current or Old, either through an XmlWriter or
 * as a returned string; the two methods carry the same three cases.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class VersionFilterSerializer {
        public static void Write(XmlWriter writer, VersionFilter value) {
            // Each case returns after one write, so exactly one token goes into the open element
            // or attribute.
            switch (value) {
                case VersionFilter.All:
                    writer.WriteValue("All");
                    return;
                case VersionFilter.Current:
                    writer.WriteValue("Current");
                    return;
                case VersionFilter.Old:
                    writer.WriteValue("Old");
                    return;
                // Other values throw before the writer is touched.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((VersionFilter) (value))));;
            }
        }

        public static string ToXmlString(VersionFilter value) {
            switch (value) {
                case VersionFilter.All:
                    return "All";
                case VersionFilter.Current:
                    return "Current";
                case VersionFilter.Old:
                    return "Old";
                // The string form rejects the same values.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((VersionFilter) (value))));;
            }
        }
    }
}
