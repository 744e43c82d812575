/*
 * Converts the seventeen PredictedActionReason values handled by its switches into XML tokens
 * spelled exactly like the case labels. Write sends the token to an XmlWriter as text content,
 * while ToValueString returns it. The two switch statements must keep the same cases and the same
 * literals. Any value without a case reaches the default branch and throws
 * ArgumentOutOfRangeException for the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class PredictedActionReasonConverter
	{
		/// <summary>
		/// Writes one token per call. The default branch throws before the writer is touched, so a
		/// rejected reason adds nothing to the output.
		/// </summary>
		public static void Write(XmlWriter writer, PredictedActionReason value)
		{
			PredictedActionReason reason = value;
			switch (reason)
			{
			// None is an ordinary mapped member written as "None"; it does not suppress output.
			case PredictedActionReason.None:
				writer.WriteValue("None");
				break;
			case PredictedActionReason.ConversationStarterIsYou:
				writer.WriteValue("ConversationStarterIsYou");
				break;
			case PredictedActionReason.OnlyRecipient:
				writer.WriteValue("OnlyRecipient");
				break;
			case PredictedActionReason.ConversationContributions:
				writer.WriteValue("ConversationContributions");
				break;
			// Each token is the fixed literal in its case, including casing, so for example
			// MarkedImportantBySender writes "MarkedImportantBySender".
			case PredictedActionReason.MarkedImportantBySender:
				writer.WriteValue("MarkedImportantBySender");
				break;
			case PredictedActionReason.SenderIsManager:
				writer.WriteValue("SenderIsManager");
				break;
			case PredictedActionReason.SenderIsInManagementChain:
				writer.WriteValue("SenderIsInManagementChain");
				break;
			case PredictedActionReason.SenderIsDirectReport:
				writer.WriteValue("SenderIsDirectReport");
				break;
			case PredictedActionReason.ActionBasedOnSender:
				writer.WriteValue("ActionBasedOnSender");
				break;
			case PredictedActionReason.NameOnToLine:
				writer.WriteValue("NameOnToLine");
				break;
			case PredictedActionReason.NameOnCcLine:
				writer.WriteValue("NameOnCcLine");
				break;
			case PredictedActionReason.ManagerPosition:
				writer.WriteValue("ManagerPosition");
				break;
			case PredictedActionReason.ReplyToAMessageFromMe:
				writer.WriteValue("ReplyToAMessageFromMe");
				break;
			case PredictedActionReason.PreviouslyFlagged:
				writer.WriteValue("PreviouslyFlagged");
				break;
			case PredictedActionReason.ActionBasedOnRecipients:
				writer.WriteValue("ActionBasedOnRecipients");
				break;
			case PredictedActionReason.ActionBasedOnSubjectWords:
				writer.WriteValue("ActionBasedOnSubjectWords");
				break;
			// The literal here matches the member name character for character; if the spelling is
			// edited, the matching case in ToValueString must be edited the same way.
			case PredictedActionReason.ActionBasedOnBasedOnBodyWords:
				writer.WriteValue("ActionBasedOnBasedOnBodyWords");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the token Write would emit. For example, PredictedActionReason.NameOnCcLine
		/// yields "NameOnCcLine".
		/// </summary>
		public static string ToValueString(PredictedActionReason value)
		{
			PredictedActionReason reason = value;
			string result;
			switch (reason)
			{
			case PredictedActionReason.None:
				result = "None";
				break;
			case PredictedActionReason.ConversationStarterIsYou:
				result = "ConversationStarterIsYou";
				break;
			case PredictedActionReason.OnlyRecipient:
				result = "OnlyRecipient";
				break;
			case PredictedActionReason.ConversationContributions:
				result = "ConversationContributions";
				break;
			case PredictedActionReason.MarkedImportantBySender:
				result = "MarkedImportantBySender";
				break;
			case PredictedActionReason.SenderIsManager:
				result = "SenderIsManager";
				break;
			case PredictedActionReason.SenderIsInManagementChain:
				result = "SenderIsInManagementChain";
				break;
			case PredictedActionReason.SenderIsDirectReport:
				result = "SenderIsDirectReport";
				break;
			case PredictedActionReason.ActionBasedOnSender:
				result = "ActionBasedOnSender";
				break;
			case PredictedActionReason.NameOnToLine:
				result = "NameOnToLine";
				break;
			case PredictedActionReason.NameOnCcLine:
				result = "NameOnCcLine";
				break;
			case PredictedActionReason.ManagerPosition:
				result = "ManagerPosition";
				break;
			case PredictedActionReason.ReplyToAMessageFromMe:
				result = "ReplyToAMessageFromMe";
				break;
			case PredictedActionReason.PreviouslyFlagged:
				result = "PreviouslyFlagged";
				break;
			case PredictedActionReason.ActionBasedOnRecipients:
				result = "ActionBasedOnRecipients";
				break;
			case PredictedActionReason.ActionBasedOnSubjectWords:
				result = "ActionBasedOnSubjectWords";
				break;
			case PredictedActionReason.ActionBasedOnBasedOnBodyWords:
				result = "ActionBasedOnBasedOnBodyWords";
				break;
			// No fallback: an unmapped reason throws rather than returning "None".
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
