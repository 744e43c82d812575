/*
 * Converts one of seventeen reason strings into an evfmb member with an exact, case-sensitive
 * switch. Unmatched or null input throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class PredictedActionReasonParser {
		public static evfmb Parse (string value)
		{
			string text = value;
			switch (text) {
			// "None" is accepted and returns ajcne rather than throwing.
			case "None":
				return evfmb.ajcne;
			case "ConversationStarterIsYou":
				return evfmb.dmlai;
			case "OnlyRecipient":
				return evfmb.hrqac;
			case "ConversationContributions":
				return evfmb.uteim;
			case "MarkedImportantBySender":
				return evfmb.zvlju;
			case "SenderIsManager":
				return evfmb.uzfer;
			case "SenderIsInManagementChain":
				return evfmb.fvmco;
			case "SenderIsDirectReport":
				return evfmb.ekeia;
			case "ActionBasedOnSender":
				return evfmb.hhxlf;
			case "NameOnToLine":
				return evfmb.dmshq;
			case "NameOnCcLine":
				return evfmb.irxdj;
			case "ManagerPosition":
				return evfmb.gubon;
			case "ReplyToAMessageFromMe":
				return evfmb.rmrjq;
			case "PreviouslyFlagged":
				return evfmb.kpsci;
			case "ActionBasedOnRecipients":
				return evfmb.niafq;
			case "ActionBasedOnSubjectWords":
				return evfmb.ytsve;
			// The label repeats "BasedOn" and must arrive exactly that way.
			// "ActionBasedOnBodyWords" does not match it and throws.
			case "ActionBasedOnBasedOnBodyWords":
				return evfmb.bsvza;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'PredictedActionReasonType\'.", value));
			}
		}

	}
}
