/*
 * Maps each of seven ooytg members to an XML event name. WriteValue writes the name into the
 * caller's XmlWriter, and ToXmlValue returns it as a string. Both switches carry the same seven
 * cases in the same order, and anything else throws ArgumentOutOfRangeException without output.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class NotificationEventTypeConverter {
        /// <summary>
        /// xml must be in a state that accepts text content. The name is passed to
        /// XmlWriter.WriteValue as one string.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter xml, ooytg value) {
            switch(value) {
                case ooytg.ipdho:
                    xml.WriteValue("CopiedEvent");
                    break;
                case ooytg.zvcgf:
                    xml.WriteValue("CreatedEvent");
                    break;
                case ooytg.sueub:
                    xml.WriteValue("DeletedEvent");
                    break;
                case ooytg.mjnft:
                    xml.WriteValue("ModifiedEvent");
                    break;
                case ooytg.ocucy:
                    xml.WriteValue("MovedEvent");
                    break;
                case ooytg.ojjlv:
                    xml.WriteValue("NewMailEvent");
                    break;
                // Each name here ends in "Event"; this one is the longest, "FreeBusyChangedEvent".
                case ooytg.xsrrq:
                    xml.WriteValue("FreeBusyChangedEvent");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the text for the given member. For example, ooytg.ojjlv gives "NewMailEvent". A
        /// value not among the seven throws rather than returning null.
        /// </summary>
        public static string ToXmlValue(ooytg value) {
            switch(value) {
                case ooytg.ipdho:
                    return "CopiedEvent";
                case ooytg.zvcgf:
                    return "CreatedEvent";
                case ooytg.sueub:
                    return "DeletedEvent";
                case ooytg.mjnft:
                    return "ModifiedEvent";
                case ooytg.ocucy:
                    return "MovedEvent";
                case ooytg.ojjlv:
                    return "NewMailEvent";
                case ooytg.xsrrq:
                    return "FreeBusyChangedEvent";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
