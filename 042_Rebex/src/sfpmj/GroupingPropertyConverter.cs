/*
 * Converts the one opper member, kkidy, to "ConversationTopic", writing it or returning it. Every
 * other opper value throws ArgumentOutOfRangeException.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class GroupingPropertyConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, opper value) {
            switch(value) {
                case opper.kkidy:
                    xml.WriteValue("ConversationTopic");
                    break;
                // With a single case, any opper value other than kkidy lands here, including the
                // enum's default if that is not kkidy.
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlValue(opper value) {
            switch(value) {
                case opper.kkidy:
                    return "ConversationTopic";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
