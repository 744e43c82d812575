/*
 * Converts one of four search-scope strings into ResolveNamesSearchScopeType. The combined names
 * differ only in word order, so each must be spelled exactly.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ResolveNamesSearchScopeTypeParser
	{
		public static ResolveNamesSearchScopeType Parse(string value)
		{
			switch (value)
			{
				case "ActiveDirectory":
					return ResolveNamesSearchScopeType.ActiveDirectory;
				case "ActiveDirectoryContacts":
					return ResolveNamesSearchScopeType.ActiveDirectoryContacts;
				case "Contacts":
					return ResolveNamesSearchScopeType.Contacts;
				case "ContactsActiveDirectory":
					return ResolveNamesSearchScopeType.ContactsActiveDirectory;
				// Unmatched input, null included, throws InvalidOperationException instead of
				// choosing a scope.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", value));
			}
		}
	}
}
