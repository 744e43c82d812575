/*
 * Turns "NormalItems" or "NormalAndAssociatedItems" into a kvoew member by exact, case-sensitive
 * comparison.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class SyncFolderItemsScopeTypeParser
	{
		public static kvoew Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "NormalItems":
				return kvoew.sokyl;
			case "NormalAndAssociatedItems":
				return kvoew.ymbze;
			// Unknown input throws instead of falling back to either scope.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", new object[] { value }));
			}
		}
	}
}
