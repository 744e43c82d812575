/*
 * Maps the three pqrrm members to "Install", "Uninstall" and "Configure". WriteValue sends the
 * word into an XmlWriter, and ToXmlValue returns it for callers that build the text themselves.
 * Each method throws ArgumentOutOfRangeException for an unlisted value.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class ClientExtensionActionConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, pqrrm value) {
            switch(value) {
                case pqrrm.sdpof:
                    xml.WriteValue("Install");
                    break;
                case pqrrm.ixndt:
                    xml.WriteValue("Uninstall");
                    break;
                case pqrrm.sxksi:
                    xml.WriteValue("Configure");
                    break;
                default:
                    // The writer is untouched when this throws, so the XML output holds no partial
                    // value for the rejected argument.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(pqrrm value) {
            switch(value) {
                case pqrrm.sdpof:
                    return "Install";
                case pqrrm.ixndt:
                    return "Uninstall";
                case pqrrm.sxksi:
                    return "Configure";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
