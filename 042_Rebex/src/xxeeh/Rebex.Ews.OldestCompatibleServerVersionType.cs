/*
 * Maps one of seventeen predicted-action-reason tokens to a dgiuy member through an exact,
 * case-sensitive string switch that keeps no state. Any unmatched input, null included, throws
 * InvalidOperationException. Its message is built by ujacn.ovpqj from text naming
 * PredictedActionReasonType and the rejected value.
 */
namespace xxeeh
{
    internal class uisim
    {
        public static dgiuy yatti(string value)
        {
            switch (value)
            {
                // "None" is a valid token that returns dgiuy.fzbza, so it is handled separately
                // from the exception raised for unknown input.
                case "None":
                    return dgiuy.fzbza;
                case "ConversationStarterIsYou":
                    return dgiuy.fugvf;
                case "OnlyRecipient":
                    return dgiuy.douyr;
                case "ConversationContributions":
                    return dgiuy.nggll;
                case "MarkedImportantBySender":
                    return dgiuy.imlmd;
                case "SenderIsManager":
                    return dgiuy.odjou;
                case "SenderIsInManagementChain":
                    return dgiuy.mdoqw;
                case "SenderIsDirectReport":
                    return dgiuy.htgos;
                case "ActionBasedOnSender":
                    return dgiuy.ncvfx;
                case "NameOnToLine":
                    return dgiuy.szxpb;
                case "NameOnCcLine":
                    return dgiuy.qsihd;
                case "ManagerPosition":
                    return dgiuy.glgib;
                case "ReplyToAMessageFromMe":
                    return dgiuy.htjps;
                case "PreviouslyFlagged":
                    return dgiuy.zrmgv;
                case "ActionBasedOnRecipients":
                    return dgiuy.ecrfe;
                case "ActionBasedOnSubjectWords":
                    return dgiuy.lujsb;
                case "ActionBasedOnBasedOnBodyWords":
                    return dgiuy.elube;
                // For example, "SenderIsManager" returns dgiuy.odjou, but "senderismanager" ends
                // here and throws.
                default:
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PredictedActionReasonType'.", value));
            }
        }
    }
}
