/*
 * Maps the four LinkState values, Active, Closed, Unlinked and PendingDelete, to fixed XML text,
 * written through an XmlWriter or returned as a string. Both methods repeat the same table.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class LinkStateSerializer {
        public static void Write(XmlWriter writer, LinkState value) {
            // The text lands inside whatever element or attribute the caller opened;
            // PendingDelete, for example, is written as that exact camel-cased string.
            switch (value) {
                case LinkState.Active:
                    writer.WriteValue("Active");
                    return;
                case LinkState.Closed:
                    writer.WriteValue("Closed");
                    return;
                case LinkState.Unlinked:
                    writer.WriteValue("Unlinked");
                    return;
                case LinkState.PendingDelete:
                    writer.WriteValue("PendingDelete");
                    return;
                // Anything else, such as a cast integer, throws and writes nothing.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((LinkState) (value))));;
            }
        }

        public static string ToXmlString(LinkState value) {
            switch (value) {
                case LinkState.Active:
                    return "Active";
                case LinkState.Closed:
                    return "Closed";
                case LinkState.Unlinked:
                    return "Unlinked";
                case LinkState.PendingDelete:
                    return "PendingDelete";
                // Unmatched values throw here as well.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((LinkState) (value))));;
            }
        }
    }
}
