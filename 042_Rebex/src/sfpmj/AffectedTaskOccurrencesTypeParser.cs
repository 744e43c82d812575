/*
 * Maps "AllOccurrences" and "SpecifiedOccurrenceOnly" to the two rulpb members by exact,
 * case-sensitive string match.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class AffectedTaskOccurrencesTypeParser
	{
		public static rulpb Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "AllOccurrences":
				return rulpb.eoxhx;
			case "SpecifiedOccurrenceOnly":
				return rulpb.jdqlz;
			// Null, empty, differently cased or padded input ends here and throws
			// InvalidOperationException naming the value.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", new object[] { value }));
			}
		}
	}
}
