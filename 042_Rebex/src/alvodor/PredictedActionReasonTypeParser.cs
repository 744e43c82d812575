/*
 * Converts predicted action reason text into an alvodor.nohpf member using one static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a predicted-action reason to alvodor.nohpf. There are seventeen names, matched exactly.
    /// </summary>
    internal class PredictedActionReasonTypeParser
    {

        public static alvodor.nohpf Parse(string value)
        {
            switch (value)
            {
                // "None" is a successful result with its own member, separate from the exception
                // thrown for unknown text.
                case "None":
                    return alvodor.nohpf.euhya;
                case "ConversationStarterIsYou":
                    return alvodor.nohpf.tgkua;
                case "OnlyRecipient":
                    return alvodor.nohpf.dnorh;
                case "ConversationContributions":
                    return alvodor.nohpf.llvsz;
                case "MarkedImportantBySender":
                    return alvodor.nohpf.bpsuy;
                // The manager, management-chain and direct-report names are separate members. Text
                // matching none of them is not reduced to a broader name such as
                // "ActionBasedOnSender".
                case "SenderIsManager":
                    return alvodor.nohpf.tmizz;
                case "SenderIsInManagementChain":
                    return alvodor.nohpf.pisnu;
                case "SenderIsDirectReport":
                    return alvodor.nohpf.cnsey;
                case "ActionBasedOnSender":
                    return alvodor.nohpf.jlpok;
                case "NameOnToLine":
                    return alvodor.nohpf.jboyi;
                case "NameOnCcLine":
                    return alvodor.nohpf.cgkmh;
                case "ManagerPosition":
                    return alvodor.nohpf.suyxt;
                case "ReplyToAMessageFromMe":
                    return alvodor.nohpf.shpql;
                case "PreviouslyFlagged":
                    return alvodor.nohpf.kvlsf;
                case "ActionBasedOnRecipients":
                    return alvodor.nohpf.drcwm;
                case "ActionBasedOnSubjectWords":
                    return alvodor.nohpf.bwzcf;
                // This label repeats "BasedOn", and input must contain the repetition, so
                // "ActionBasedOnBodyWords" throws.
                case "ActionBasedOnBasedOnBodyWords":
                    return alvodor.nohpf.sobhd;
                // Null, empty and case variants land here.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'PredictedActionReasonType'.", value));
            }
        }
    }
}
