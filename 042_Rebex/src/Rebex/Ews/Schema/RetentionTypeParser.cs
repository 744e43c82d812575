/*
 * Maps "Delete" or "Archive" to RetentionType by exact, case-sensitive match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class RetentionTypeParser
	{
		public static RetentionType Parse(string value)
		{
			switch (value)
			{
				case "Delete":
					return RetentionType.Delete;
				case "Archive":
					return RetentionType.Archive;
				// Any other value, null included, throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'RetentionType'.", value));
			}
		}
	}
}
