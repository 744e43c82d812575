/*
 * Translates a predicted-action-reason text value into the PredictedActionReasonType member of the
 * same name, using one switch over seventeen labels. Unmatched text, including null, lowercased or
 * whitespace-padded values, ends in an InvalidOperationException rather than a default member.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class PredictedActionReasonTypeParser
	{
		public static PredictedActionReasonType Parse(string p0)
		{
			// Matching in a string switch is ordinal and case-sensitive, and a null p0 skips every
			// case.
			switch (p0)
			{
				// "None" parses to a member like any other label and is not returned for unknown
				// input.
				case "None":
					return PredictedActionReasonType.None;
				case "ConversationStarterIsYou":
					return PredictedActionReasonType.ConversationStarterIsYou;
				case "OnlyRecipient":
					return PredictedActionReasonType.OnlyRecipient;
				case "ConversationContributions":
					return PredictedActionReasonType.ConversationContributions;
				case "MarkedImportantBySender":
					return PredictedActionReasonType.MarkedImportantBySender;
				case "SenderIsManager":
					return PredictedActionReasonType.SenderIsManager;
				case "SenderIsInManagementChain":
					return PredictedActionReasonType.SenderIsInManagementChain;
				case "SenderIsDirectReport":
					return PredictedActionReasonType.SenderIsDirectReport;
				case "ActionBasedOnSender":
					return PredictedActionReasonType.ActionBasedOnSender;
				case "NameOnToLine":
					return PredictedActionReasonType.NameOnToLine;
				case "NameOnCcLine":
					return PredictedActionReasonType.NameOnCcLine;
				case "ManagerPosition":
					return PredictedActionReasonType.ManagerPosition;
				case "ReplyToAMessageFromMe":
					return PredictedActionReasonType.ReplyToAMessageFromMe;
				case "PreviouslyFlagged":
					return PredictedActionReasonType.PreviouslyFlagged;
				case "ActionBasedOnRecipients":
					return PredictedActionReasonType.ActionBasedOnRecipients;
				case "ActionBasedOnSubjectWords":
					return PredictedActionReasonType.ActionBasedOnSubjectWords;
				// This label repeats "BasedOn" exactly as the member name does, so text without
				// the repetition does not match and throws.
				case "ActionBasedOnBasedOnBodyWords":
					return PredictedActionReasonType.ActionBasedOnBasedOnBodyWords;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PredictedActionReasonType'.", p0));
		}
	}
}
