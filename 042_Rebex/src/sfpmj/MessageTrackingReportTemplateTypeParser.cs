/*
 * Maps the template strings "Summary" and "RecipientPath" to the two skkba members,
 * case-sensitively.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class MessageTrackingReportTemplateTypeParser
	{
		public static skkba Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Summary":
				return skkba.pqezp;
			case "RecipientPath":
				return skkba.alxpq;
			// Anything else throws, so no default template is chosen.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", new object[] { value }));
			}
		}
	}
}
