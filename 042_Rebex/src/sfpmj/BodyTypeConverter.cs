/*
 * Gives the XML text for an fkvez value, either written into an XmlWriter or returned. WriteValue
 * and ToXmlValue hold the same three-entry table and throw the same exception for anything outside
 * it.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class BodyTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, fkvez value) {
            switch(value) {
                case fkvez.awkfq:
                    xml.WriteValue("Best");
                    break;
                case fkvez.zqxtj:
                    // The text is all capitals here, unlike "Best" and "Text". The strings are
                    // emitted exactly as written, so any change of case changes the output.
                    xml.WriteValue("HTML");
                    break;
                case fkvez.xjhcv:
                    xml.WriteValue("Text");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(fkvez value) {
            switch(value) {
                case fkvez.awkfq:
                    return "Best";
                case fkvez.zqxtj:
                    return "HTML";
                case fkvez.xjhcv:
                    return "Text";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
