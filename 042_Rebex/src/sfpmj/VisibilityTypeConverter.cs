/*
 * Maps each of the four dmtgm members to an XML word. WriteValue writes the word into an
 * XmlWriter, and ToXmlValue returns it. Both switches list the same four cases, and any other
 * value throws ArgumentOutOfRangeException before output.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class VisibilityTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, dmtgm value) {
            switch(value) {
                case dmtgm.izqyu:
                    // "None" is ordinary text written as the value. It is not an empty or missing
                    // value, and it is emitted like the other three words.
                    xml.WriteValue("None");
                    break;
                case dmtgm.cgthn:
                    xml.WriteValue("Private");
                    break;
                case dmtgm.csvvv:
                    xml.WriteValue("Secret");
                    break;
                case dmtgm.voqra:
                    xml.WriteValue("Public");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four strings as WriteValue. For example, dmtgm.csvvv gives "Secret". An
        /// unlisted value throws instead of returning null.
        /// </summary>
        public static string ToXmlValue(dmtgm value) {
            switch(value) {
                case dmtgm.izqyu:
                    return "None";
                case dmtgm.cgthn:
                    return "Private";
                case dmtgm.csvvv:
                    return "Secret";
                case dmtgm.voqra:
                    return "Public";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
