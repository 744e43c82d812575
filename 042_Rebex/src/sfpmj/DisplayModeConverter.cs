/*
 * Writes or returns the XML text for a wvfqd value. Only btmwo ("Default") and ahele ("Compact")
 * are accepted, and any other value throws ArgumentOutOfRangeException in both methods.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class DisplayModeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, wvfqd value) {
            switch(value) {
                case wvfqd.btmwo:
                    xml.WriteValue("Default");
                    break;
                case wvfqd.ahele:
                    xml.WriteValue("Compact");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Gives the same text WriteValue writes. Keep the two switches identical when wvfqd gains
        /// members.
        /// </summary>
        public static string ToXmlValue(wvfqd value) {
            switch(value) {
                case wvfqd.btmwo:
                    return "Default";
                case wvfqd.ahele:
                    return "Compact";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
