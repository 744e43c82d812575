/*
 * Converts a pprdk value to "Ascending" or "Descending" for XML output, written through a writer
 * or returned. Both methods throw ArgumentOutOfRangeException for any other value.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class SortDirectionConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, pprdk value) {
            switch(value) {
                case pprdk.nlynm:
                    xml.WriteValue("Ascending");
                    break;
                case pprdk.xhshj:
                    xml.WriteValue("Descending");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the text WriteValue writes. For example, pprdk.xhshj gives "Descending". Keep
        /// the two switches alike when pprdk changes.
        /// </summary>
        public static string ToXmlValue(pprdk value) {
            switch(value) {
                case pprdk.nlynm:
                    return "Ascending";
                case pprdk.xhshj:
                    return "Descending";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
