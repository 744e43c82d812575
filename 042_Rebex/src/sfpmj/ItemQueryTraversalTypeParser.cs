/*
 * Parses "Shallow", "SoftDeleted" or "Associated" into a pbpoj member; this "Shallow" is separate
 * from the nbcyv one in ConversationQueryTraversalTypeParser.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ItemQueryTraversalTypeParser
	{
		public static pbpoj Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Shallow":
				return pbpoj.cxwsj;
			case "SoftDeleted":
				return pbpoj.rgpsc;
			case "Associated":
				return pbpoj.dkhkh;
			// Unmatched input, null included, throws.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", new object[] { value }));
			}
		}
	}
}
