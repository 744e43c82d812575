/*
 * Converts a PredictedActionReasonType name into the enum member. A 17-entry map from name to
 * index is created on first use with a non-null key and stored in
 * EwsHelper.PredictedActionReasonTypes. Each call then looks the name up and switches on the
 * index. Null, unknown or differently cased names throw InvalidOperationException.
 */
using System;

namespace Rebex.Net
{
	internal class PredictedActionReasonTypeParsers
	{
		public static PredictedActionReasonType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				// Only the first non-null call pays for building the map; the cached field is
				// reused afterwards.
				if (key != null && (EwsHelper.PredictedActionReasonTypes == null
					? 0
					: 1) == 0)
				{
					// Indices 0 to 16 must stay in step with the switch cases below, and a
					// duplicate name would make Add throw during construction.
					var map = new System.Collections.Generic.Dictionary<string, int>(17);
					map.Add("None", 0);
					map.Add("ConversationStarterIsYou", 1);
					map.Add("OnlyRecipient", 2);
					map.Add("ConversationContributions", 3);
					map.Add("MarkedImportantBySender", 4);
					map.Add("SenderIsManager", 5);
					map.Add("SenderIsInManagementChain", 6);
					map.Add("SenderIsDirectReport", 7);
					map.Add("ActionBasedOnSender", 8);
					map.Add("NameOnToLine", 9);
					map.Add("NameOnCcLine", 10);
					map.Add("ManagerPosition", 11);
					map.Add("ReplyToAMessageFromMe", 12);
					map.Add("PreviouslyFlagged", 13);
					map.Add("ActionBasedOnRecipients", 14);
					map.Add("ActionBasedOnSubjectWords", 15);
					map.Add("ActionBasedOnBasedOnBodyWords", 16);
					EwsHelper.PredictedActionReasonTypes = map;
				}

				int index;

				// Example: "NameOnCcLine" is found at 10, and case 10 returns
				// PredictedActionReasonType.NameOnCcLine.
				if (key != null && EwsHelper.PredictedActionReasonTypes.TryGetValue(key, out index))
				{
					switch (index)
					{
						case 0:
							return PredictedActionReasonType.None;
						case 1:
							return PredictedActionReasonType.ConversationStarterIsYou;
						case 2:
							return PredictedActionReasonType.OnlyRecipient;
						case 3:
							return PredictedActionReasonType.ConversationContributions;
						case 4:
							return PredictedActionReasonType.MarkedImportantBySender;
						case 5:
							return PredictedActionReasonType.SenderIsManager;
						case 6:
							return PredictedActionReasonType.SenderIsInManagementChain;
						case 7:
							return PredictedActionReasonType.SenderIsDirectReport;
						case 8:
							return PredictedActionReasonType.ActionBasedOnSender;
						case 9:
							return PredictedActionReasonType.NameOnToLine;
						case 10:
							return PredictedActionReasonType.NameOnCcLine;
						case 11:
							return PredictedActionReasonType.ManagerPosition;
						case 12:
							return PredictedActionReasonType.ReplyToAMessageFromMe;
						case 13:
							return PredictedActionReasonType.PreviouslyFlagged;
						case 14:
							return PredictedActionReasonType.ActionBasedOnRecipients;
						case 15:
							return PredictedActionReasonType.ActionBasedOnSubjectWords;
						case 16:
							return PredictedActionReasonType.ActionBasedOnBasedOnBodyWords;
					}
				}
			}

			// Reached on a null key, a name missing from the map, or an index the switch lacks.
			var format = "Could not parse string enum value '{0}' to enum type 'PredictedActionReasonType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
