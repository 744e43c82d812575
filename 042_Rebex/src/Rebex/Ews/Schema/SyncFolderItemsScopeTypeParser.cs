/*
 * Maps the two sync-scope strings to SyncFolderItemsScopeType by exact, case-sensitive match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class SyncFolderItemsScopeTypeParser
	{
		public static SyncFolderItemsScopeType Parse(string value)
		{
			switch (value)
			{
				case "NormalItems":
					return SyncFolderItemsScopeType.NormalItems;
				case "NormalAndAssociatedItems":
					return SyncFolderItemsScopeType.NormalAndAssociatedItems;
				// Text such as "AllItems", or null, throws InvalidOperationException instead of
				// defaulting to NormalItems.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", value));
			}
		}
	}
}
