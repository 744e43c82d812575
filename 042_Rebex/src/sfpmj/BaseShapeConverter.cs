/*
 * Converts an rmcbm value to the XML text "IdOnly", "Default" or "AllProperties", through a writer
 * or as a returned string. The two methods repeat one table. "Default" is also produced by
 * DisplayModeConverter, so the text alone does not tell which enum it came from.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class BaseShapeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, rmcbm value) {
            switch(value) {
                case rmcbm.vwqij:
                    xml.WriteValue("IdOnly");
                    break;
                case rmcbm.ywtiw:
                    xml.WriteValue("Default");
                    break;
                case rmcbm.vxkhk:
                    xml.WriteValue("AllProperties");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same strings WriteValue writes, with matching case. For example, rmcbm.vxkhk
        /// gives "AllProperties". An unlisted value throws rather than returning null or an empty
        /// string.
        /// </summary>
        public static string ToXmlValue(rmcbm value) {
            switch(value) {
                case rmcbm.vwqij:
                    return "IdOnly";
                case rmcbm.ywtiw:
                    return "Default";
                case rmcbm.vxkhk:
                    return "AllProperties";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
