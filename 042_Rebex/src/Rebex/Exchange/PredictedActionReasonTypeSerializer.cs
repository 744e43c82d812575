/*
 * Serializes PredictedActionReasonType by mapping each of seventeen members, from None through the
 * body-words reason, to a token spelled exactly like the member. Write hands the token to an
 * XmlWriter through WriteValue and returns nothing, and Format returns the token as a string. Both
 * methods throw ArgumentOutOfRangeException for any value they do not list. Their case lists are
 * the same, so they accept exactly the same set of values.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class PredictedActionReasonTypeSerializer
    {
        /// <summary>
        /// Only the text is written; no element is started or closed here, so the caller must frame
        /// it in an element or attribute.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.PredictedActionReasonType value)
        {
            switch (value)
            {
                // None has its own token like every other member, so it is written as "None"
                // rather than left out.
                case Rebex.Exchange.PredictedActionReasonType.None:
                    writer.WriteValue("None");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ConversationStarterIsYou:
                    writer.WriteValue("ConversationStarterIsYou");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.OnlyRecipient:
                    writer.WriteValue("OnlyRecipient");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ConversationContributions:
                    writer.WriteValue("ConversationContributions");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.MarkedImportantBySender:
                    writer.WriteValue("MarkedImportantBySender");
                    break;

                // SenderIsManager, SenderIsInManagementChain and SenderIsDirectReport are separate
                // members, each written as its own token. The switch matches them by value, so
                // their order here has no effect on the output.
                case Rebex.Exchange.PredictedActionReasonType.SenderIsManager:
                    writer.WriteValue("SenderIsManager");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.SenderIsInManagementChain:
                    writer.WriteValue("SenderIsInManagementChain");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.SenderIsDirectReport:
                    writer.WriteValue("SenderIsDirectReport");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnSender:
                    writer.WriteValue("ActionBasedOnSender");
                    break;

                // NameOnToLine and NameOnCcLine differ only in To versus Cc; for example,
                // NameOnCcLine is written as "NameOnCcLine".
                case Rebex.Exchange.PredictedActionReasonType.NameOnToLine:
                    writer.WriteValue("NameOnToLine");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.NameOnCcLine:
                    writer.WriteValue("NameOnCcLine");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ManagerPosition:
                    writer.WriteValue("ManagerPosition");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ReplyToAMessageFromMe:
                    writer.WriteValue("ReplyToAMessageFromMe");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.PreviouslyFlagged:
                    writer.WriteValue("PreviouslyFlagged");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnRecipients:
                    writer.WriteValue("ActionBasedOnRecipients");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnSubjectWords:
                    writer.WriteValue("ActionBasedOnSubjectWords");
                    break;

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnBasedOnBodyWords:
                    writer.WriteValue("ActionBasedOnBasedOnBodyWords");
                    break;

                // Reached for any value outside the seventeen cases, such as an undefined integer
                // cast to the enum. The throw comes before WriteValue, so nothing is written.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same token Write would emit; for example,
        /// PredictedActionReasonType.PreviouslyFlagged gives "PreviouslyFlagged". It has no writer
        /// parameter, so it cannot fail on a null writer.
        /// </summary>
        public static string Format(Rebex.Exchange.PredictedActionReasonType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PredictedActionReasonType.None:
                    return "None";

                case Rebex.Exchange.PredictedActionReasonType.ConversationStarterIsYou:
                    return "ConversationStarterIsYou";

                case Rebex.Exchange.PredictedActionReasonType.OnlyRecipient:
                    return "OnlyRecipient";

                case Rebex.Exchange.PredictedActionReasonType.ConversationContributions:
                    return "ConversationContributions";

                case Rebex.Exchange.PredictedActionReasonType.MarkedImportantBySender:
                    return "MarkedImportantBySender";

                case Rebex.Exchange.PredictedActionReasonType.SenderIsManager:
                    return "SenderIsManager";

                case Rebex.Exchange.PredictedActionReasonType.SenderIsInManagementChain:
                    return "SenderIsInManagementChain";

                case Rebex.Exchange.PredictedActionReasonType.SenderIsDirectReport:
                    return "SenderIsDirectReport";

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnSender:
                    return "ActionBasedOnSender";

                case Rebex.Exchange.PredictedActionReasonType.NameOnToLine:
                    return "NameOnToLine";

                case Rebex.Exchange.PredictedActionReasonType.NameOnCcLine:
                    return "NameOnCcLine";

                case Rebex.Exchange.PredictedActionReasonType.ManagerPosition:
                    return "ManagerPosition";

                case Rebex.Exchange.PredictedActionReasonType.ReplyToAMessageFromMe:
                    return "ReplyToAMessageFromMe";

                case Rebex.Exchange.PredictedActionReasonType.PreviouslyFlagged:
                    return "PreviouslyFlagged";

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnRecipients:
                    return "ActionBasedOnRecipients";

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnSubjectWords:
                    return "ActionBasedOnSubjectWords";

                case Rebex.Exchange.PredictedActionReasonType.ActionBasedOnBasedOnBodyWords:
                    return "ActionBasedOnBasedOnBodyWords";
            }
            // Only an unmatched value gets here, since each case returns. The exception text
            // includes the value through string.Format.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
