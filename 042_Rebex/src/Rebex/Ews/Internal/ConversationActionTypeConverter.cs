/*
 * Maps the nine ConversationActionType values to their text names for XML. Write sends the text
 * into an XmlWriter and GetName returns the same text, so both switches list the same nine cases
 * with identical strings. A value that matches no case falls through to an
 * ArgumentOutOfRangeException in either method, so an unknown action is never written as a number
 * or silently left out.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class ConversationActionTypeConverter {

    /// <summary>
    /// Each case writes one string and returns at once, so control reaches the throw below only
    /// when the switch found no match.
    /// </summary>
    public static void Write(XmlWriter writer, ConversationActionType value) {
        switch(value) {
        // The three Always entries come first, ahead of the single-shot Delete, Move and Copy. The
        // order has no effect on the result, because a C# switch cannot hold two labels with the
        // same constant.
        case ConversationActionType.AlwaysCategorize:
            writer.WriteValue("AlwaysCategorize");
            return;
        case ConversationActionType.AlwaysDelete:
            writer.WriteValue("AlwaysDelete");
            return;
        case ConversationActionType.AlwaysMove:
            writer.WriteValue("AlwaysMove");
            return;
        case ConversationActionType.Delete:
            writer.WriteValue("Delete");
            return;
        case ConversationActionType.Move:
            writer.WriteValue("Move");
            return;
        case ConversationActionType.Copy:
            writer.WriteValue("Copy");
            return;
        case ConversationActionType.SetReadState:
            writer.WriteValue("SetReadState");
            return;
        case ConversationActionType.SetRetentionPolicy:
            writer.WriteValue("SetRetentionPolicy");
            return;
        case ConversationActionType.Flag:
            writer.WriteValue("Flag");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(ConversationActionType value) {
        switch(value) {
        case ConversationActionType.AlwaysCategorize:
            return "AlwaysCategorize";
        case ConversationActionType.AlwaysDelete:
            return "AlwaysDelete";
        case ConversationActionType.AlwaysMove:
            return "AlwaysMove";
        case ConversationActionType.Delete:
            return "Delete";
        case ConversationActionType.Move:
            return "Move";
        case ConversationActionType.Copy:
            return "Copy";
        case ConversationActionType.SetReadState:
            return "SetReadState";
        case ConversationActionType.SetRetentionPolicy:
            return "SetRetentionPolicy";
        case ConversationActionType.Flag:
            return "Flag";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
