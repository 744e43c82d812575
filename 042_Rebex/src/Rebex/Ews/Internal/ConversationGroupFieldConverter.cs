/*
 * Handles the single ConversationGroupField value, ConversationTopic, with an equality test
 * instead of a switch. Write emits its text into an XmlWriter and GetName returns it.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class ConversationGroupFieldConverter {

    public static void Write(XmlWriter writer, ConversationGroupField value) {
        if(value == ConversationGroupField.ConversationTopic) {
            writer.WriteValue("ConversationTopic");
            return;
        }
        // Any other value, including one cast from an integer, is rejected here and nothing is
        // written.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(ConversationGroupField value) {
        if(value == ConversationGroupField.ConversationTopic) {
            return "ConversationTopic";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
