/*
 * Maps the two halct members to "Delete" and "Archive", written into an XmlWriter or returned as a
 * string. Any other value throws ArgumentOutOfRangeException, and both methods keep the same
 * table.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class RetentionActionTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, halct value) {
            switch(value) {
                case halct.enyum:
                    // The same text ConversationActionTypeConverter writes for vnkqu.aompt. The
                    // output alone does not show which enum it came from.
                    xml.WriteValue("Delete");
                    break;
                case halct.ljsap:
                    xml.WriteValue("Archive");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(halct value) {
            switch(value) {
                case halct.enyum:
                    return "Delete";
                case halct.ljsap:
                    return "Archive";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
