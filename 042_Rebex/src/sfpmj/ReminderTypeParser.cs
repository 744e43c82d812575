/*
 * Parses "All", "Current" or "Old" into a blngt member with an exact, case-sensitive switch.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ReminderTypeParser
	{
		public static blngt Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "All":
				return blngt.crzjc;
			case "Current":
				return blngt.wfiys;
			case "Old":
				return blngt.mpwxp;
			// Null or unmatched input throws InvalidOperationException with the value embedded.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", new object[] { value }));
			}
		}
	}
}
