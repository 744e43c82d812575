/*
 * Parses the three flag states NotFlagged, Flagged and Complete by exact string comparison and
 * returns the matching FlagStatusType.
 */
using System;

namespace Rebex.Net
{
	internal class FlagStatusTypeParsers
	{
		public static FlagStatusType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "NotFlagged")
				{
					return FlagStatusType.NotFlagged;
				}
				else if (key == "Flagged")
				{
					return FlagStatusType.Flagged;
				}
				else if (key == "Complete")
				{
					return FlagStatusType.Complete;
				}
			}

			// Any other text, null included, is reported with the offending value in the exception
			// message.
			var format = "Could not parse string enum value '{0}' to enum type 'FlagStatusType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
