/*
 * Turns an mdqfe value into one of five fixed XML words. WriteValue writes the word into the
 * caller's XmlWriter at its current position, and ToXmlValue returns it. Both switches list the
 * same five members, so a member added to one must be added to the other, or only the path that
 * lacks it throws.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class AttendeeTypeConverter {
        /// <summary>
        /// The caller must have xml positioned where text content is allowed, for example inside an
        /// open element or attribute. A null xml fails only on a listed member, since the default
        /// case throws before xml is used.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter xml, mdqfe value) {
            switch(value) {
                case mdqfe.tyrwz:
                    xml.WriteValue("Organizer");
                    break;
                case mdqfe.jnkox:
                    xml.WriteValue("Required");
                    break;
                case mdqfe.awtwk:
                    xml.WriteValue("Optional");
                    break;
                case mdqfe.apqtv:
                    xml.WriteValue("Room");
                    break;
                case mdqfe.cpfea:
                    xml.WriteValue("Resource");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(mdqfe value) {
            switch(value) {
                case mdqfe.tyrwz:
                    return "Organizer";
                case mdqfe.jnkox:
                    return "Required";
                case mdqfe.awtwk:
                    return "Optional";
                case mdqfe.apqtv:
                    return "Room";
                case mdqfe.cpfea:
                    return "Resource";
                default:
                    // The parameter name "value" matches WriteValue's throw, so callers see the
                    // same exception from either path for an unlisted member.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
