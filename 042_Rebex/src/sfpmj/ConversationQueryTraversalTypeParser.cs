/*
 * Parses "Shallow" or "Deep" into the corresponding nbcyv member, and throws for every other
 * string, null included.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ConversationQueryTraversalTypeParser
	{
		public static nbcyv Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Shallow":
				return nbcyv.loyim;
			case "Deep":
				return nbcyv.mwggb;
			// The exception message carries the original value so the offending text can be seen.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", new object[] { value }));
			}
		}
	}
}
