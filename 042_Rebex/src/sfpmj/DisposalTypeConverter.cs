/*
 * Maps the three fbsso members to their XML words, written through an XmlWriter or returned as a
 * string. Both methods keep one table and throw ArgumentOutOfRangeException for an unlisted value,
 * before any output is produced.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class DisposalTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, fbsso value) {
            switch(value) {
                case fbsso.vhwba:
                    xml.WriteValue("HardDelete");
                    break;
                case fbsso.qtaft:
                    xml.WriteValue("SoftDelete");
                    break;
                case fbsso.uhhxv:
                    // This string is longer than the other two and is written in one WriteValue
                    // call, so the writer escapes and emits it as a single text value.
                    xml.WriteValue("MoveToDeletedItems");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(fbsso value) {
            switch(value) {
                case fbsso.vhwba:
                    return "HardDelete";
                case fbsso.qtaft:
                    return "SoftDelete";
                case fbsso.uhhxv:
                    return "MoveToDeletedItems";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
