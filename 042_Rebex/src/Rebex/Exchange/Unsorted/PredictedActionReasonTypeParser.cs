/*
 * Converts a prediction-reason string into PredictedActionReasonType by exact, case-sensitive
 * match over seventeen accepted names, each spelled like its member. The method keeps no state and
 * returns on the first equal case label.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class PredictedActionReasonTypeParser
	{
		public static PredictedActionReasonType Parse(string p0)
		{
			switch (p0)
			{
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
				// "SenderIsManager" and "SenderIsInManagementChain" are distinct entries, and only
				// whole-string equality selects one, so a partial such as "SenderIs" throws.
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
				// The capital A in "ReplyToAMessageFromMe" is required, so "ReplyToaMessageFromMe"
				// does not match.
				case "ReplyToAMessageFromMe":
					return PredictedActionReasonType.ReplyToAMessageFromMe;
				case "PreviouslyFlagged":
					return PredictedActionReasonType.PreviouslyFlagged;
				case "ActionBasedOnRecipients":
					return PredictedActionReasonType.ActionBasedOnRecipients;
				case "ActionBasedOnSubjectWords":
					return PredictedActionReasonType.ActionBasedOnSubjectWords;
				case "ActionBasedOnBasedOnBodyWords":
					return PredictedActionReasonType.ActionBasedOnBasedOnBodyWords;
				// Any reason string not listed, including null, "" or "none", reaches this
				// InvalidOperationException, and a new enum member needs its own case above before
				// it can be parsed.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PredictedActionReasonType'.", p0));
			}
		}
	}
}
