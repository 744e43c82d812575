/*
 * Converts a ConversationProperty to XML text; only ConversationTopic has a case, so every other
 * value makes both methods throw.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ConversationPropertySerializer {
        public static void Write(XmlWriter writer, ConversationProperty value) {
            ConversationProperty current;
            current = value;
            // The switch tests a local copy of value, while the exception still names the
            // parameter value.
            switch (current)
            {
                case ConversationProperty.ConversationTopic:
                    writer.WriteValue("ConversationTopic");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ConversationProperty) (value))));;
            }
        }

        /// <summary>
        /// Returns the same single spelling that Write emits, as a string rather than writer
        /// output.
        /// </summary>
        public static string ToXmlString(ConversationProperty value) {
            ConversationProperty current;
            current = value;
            switch (current)
            {
                case ConversationProperty.ConversationTopic:
                    return "ConversationTopic";
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ConversationProperty) (value))));;
            }
        }
    }
}
