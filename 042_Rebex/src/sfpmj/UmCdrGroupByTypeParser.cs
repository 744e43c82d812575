/*
 * Converts "Day", "Month" or "Total" into the matching dslwe member, and case and spacing must
 * match exactly.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class UmCdrGroupByTypeParser
	{
		public static dslwe Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Day":
				return dslwe.dniru;
			case "Month":
				return dslwe.qhfbf;
			case "Total":
				return dslwe.jiogp;
			// Unmatched input, such as "day" or null, throws.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.", new object[] { value }));
			}
		}
	}
}
