/*
 * Parses "Previous" or "Next" into the matching fcgix member, and all other strings throw.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class SearchPageDirectionTypeParser
	{
		public static fcgix Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Previous":
				return fcgix.ztkgf;
			case "Next":
				return fcgix.fsxxj;
			// Null also ends here, since a switch on a null string matches no case.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", new object[] { value }));
			}
		}
	}
}
