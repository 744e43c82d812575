/*
 * Maps each of the two ztvss members to its XML text, either written straight into an XmlWriter or
 * returned as a string. Both methods hold the same table, and any other value throws
 * ArgumentOutOfRangeException instead of producing text.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class AggregateTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, ztvss value) {
            switch(value) {
                case ztvss.achge:
                    xml.WriteValue("Minimum");
                    break;
                case ztvss.gllck:
                    xml.WriteValue("Maximum");
                    break;
                default:
                    // Reached by any ztvss value without a case, such as an integer cast to the
                    // enum. Nothing has been written to xml yet, and njxjd.gdgwo is given the
                    // pattern and the value to build the message.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(ztvss value) {
            switch(value) {
                case ztvss.achge:
                    return "Minimum";
                case ztvss.gllck:
                    return "Maximum";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
