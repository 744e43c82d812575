/*
 * Converts a FlaggedForActionType value into its fixed XML text, either by writing that text
 * through an XmlWriter or by returning it as a string. Write and ToXmlString each hold their own
 * copy of the same eleven-entry table, and neither calls the other. A name added or changed in one
 * must be matched in the other, or the two paths will emit different text. Any value without a
 * case stops both methods with ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    internal class FlaggedForActionTypeConverter {
        /// <summary>
        /// Every member is static, so an instance gives nothing that the static calls do not.
        /// </summary>
        public FlaggedForActionTypeConverter() {
        }
        /// <summary>
        /// Emits the text as content at the writer's current position and opens no element or
        /// attribute itself, so the caller must have started one first. The text is the member name
        /// spelled exactly; for example, FYI writes "FYI" in capitals.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, FlaggedForActionType value) {
            FlaggedForActionType item = value;
            switch (item) {
                case FlaggedForActionType.Any:
                    writer.WriteValue("Any");
                    return;
                case FlaggedForActionType.Call:
                    writer.WriteValue("Call");
                    return;
                case FlaggedForActionType.DoNotForward:
                    writer.WriteValue("DoNotForward");
                    return;
                case FlaggedForActionType.FollowUp:
                    writer.WriteValue("FollowUp");
                    return;
                case FlaggedForActionType.FYI:
                    writer.WriteValue("FYI");
                    return;
                case FlaggedForActionType.Forward:
                    writer.WriteValue("Forward");
                    return;
                case FlaggedForActionType.NoResponseNecessary:
                    writer.WriteValue("NoResponseNecessary");
                    return;
                case FlaggedForActionType.Read:
                    writer.WriteValue("Read");
                    return;
                case FlaggedForActionType.Reply:
                    writer.WriteValue("Reply");
                    return;
                case FlaggedForActionType.ReplyToAll:
                    writer.WriteValue("ReplyToAll");
                    return;
                case FlaggedForActionType.Review:
                    writer.WriteValue("Review");
                    return;
                default:
                    // Reached for a value with no case, such as an integer cast to the enum. For
                    // (FlaggedForActionType)99 the message reads "Argument value '99' is out of
                    // range of valid values.", because an undefined enum value formats as its
                    // number. The writer is not touched before the throw.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
        /// <summary>
        /// Returns the same text that Write emits, without needing a writer. The result is never
        /// null, since each path either returns a literal or throws.
        /// </summary>
        public static string ToXmlString(FlaggedForActionType value) {
            FlaggedForActionType item = value;
            switch (item) {
                case FlaggedForActionType.Any:
                    return "Any";
                case FlaggedForActionType.Call:
                    return "Call";
                case FlaggedForActionType.DoNotForward:
                    return "DoNotForward";
                case FlaggedForActionType.FollowUp:
                    return "FollowUp";
                case FlaggedForActionType.FYI:
                    return "FYI";
                case FlaggedForActionType.Forward:
                    return "Forward";
                case FlaggedForActionType.NoResponseNecessary:
                    return "NoResponseNecessary";
                case FlaggedForActionType.Read:
                    return "Read";
                case FlaggedForActionType.Reply:
                    return "Reply";
                case FlaggedForActionType.ReplyToAll:
                    return "ReplyToAll";
                case FlaggedForActionType.Review:
                    return "Review";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
    }
}
