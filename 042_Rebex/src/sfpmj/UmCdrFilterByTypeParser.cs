/*
 * Parses "FilterByUser" or "FilterByDate" into an ljbzh member using exact, case-sensitive
 * comparison.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class UmCdrFilterByTypeParser
	{
		public static ljbzh Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "FilterByUser":
				return ljbzh.diabc;
			case "FilterByDate":
				return ljbzh.mmlyy;
			// Anything else throws InvalidOperationException.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.", new object[] { value }));
			}
		}
	}
}
