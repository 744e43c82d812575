/*
 * Maps the four ResolveNamesSearchScope members to XML text: ActiveDirectory,
 * ActiveDirectoryContacts, Contacts and ContactsActiveDirectory. Write puts the text into an
 * XmlWriter and ToXmlString returns it, both from matching switches.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ResolveNamesSearchScopeSerializer
	{
		public static void Write(XmlWriter writer, ResolveNamesSearchScope value)
		{
			ResolveNamesSearchScope option = value;
			switch (option)
			{
			case ResolveNamesSearchScope.ActiveDirectory:
				writer.WriteValue("ActiveDirectory");
				return;
			// ActiveDirectoryContacts and ContactsActiveDirectory differ only in word order. Each
			// text must stay paired with its own member, because a swap would still compile and
			// still produce a valid-looking value.
			case ResolveNamesSearchScope.ActiveDirectoryContacts:
				writer.WriteValue("ActiveDirectoryContacts");
				return;
			case ResolveNamesSearchScope.Contacts:
				writer.WriteValue("Contacts");
				return;
			case ResolveNamesSearchScope.ContactsActiveDirectory:
				writer.WriteValue("ContactsActiveDirectory");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ResolveNamesSearchScope value)
		{
			ResolveNamesSearchScope option = value;
			switch (option)
			{
			case ResolveNamesSearchScope.ActiveDirectory:
				return "ActiveDirectory";
			case ResolveNamesSearchScope.ActiveDirectoryContacts:
				return "ActiveDirectoryContacts";
			case ResolveNamesSearchScope.Contacts:
				return "Contacts";
			case ResolveNamesSearchScope.ContactsActiveDirectory:
				return "ContactsActiveDirectory";
			}
			// Unlisted values throw here too.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
