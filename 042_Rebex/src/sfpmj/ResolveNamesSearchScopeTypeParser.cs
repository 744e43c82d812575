/*
 * Maps four search-scope strings to ziwme members, and "ActiveDirectoryContacts" and
 * "ContactsActiveDirectory" are distinct cases, so word order in the input decides the result.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ResolveNamesSearchScopeTypeParser
	{
		public static ziwme Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "ActiveDirectory":
				return ziwme.vpvuj;
			case "ActiveDirectoryContacts":
				return ziwme.fcvxd;
			case "Contacts":
				return ziwme.dbnyk;
			case "ContactsActiveDirectory":
				return ziwme.yzdiq;
			// Anything else, including null, throws.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", new object[] { value }));
			}
		}
	}
}
