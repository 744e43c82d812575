/*
 * Maps a retention action name to the RetentionActionType member spelled the same way, and accepts
 * seven names.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// RetentionActionType
	internal class RetentionActionTypeParser
	{
		public static RetentionActionType Parse(string value)
		{
			switch (value)
			{
				// "None" is an accepted token that returns a member, which sets it apart from an
				// empty or null input, since those throw.
				case "None":
					return RetentionActionType.None;
				case "MoveToDeletedItems":
					return RetentionActionType.MoveToDeletedItems;
				case "MoveToFolder":
					return RetentionActionType.MoveToFolder;
				case "DeleteAndAllowRecovery":
					return RetentionActionType.DeleteAndAllowRecovery;
				case "PermanentlyDelete":
					return RetentionActionType.PermanentlyDelete;
				case "MarkAsPastRetentionLimit":
					return RetentionActionType.MarkAsPastRetentionLimit;
				case "MoveToArchive":
					return RetentionActionType.MoveToArchive;
			}
			// Unmatched values, including differently cased ones, reach this exception.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'RetentionActionType'.", value));
		}
	}
}
