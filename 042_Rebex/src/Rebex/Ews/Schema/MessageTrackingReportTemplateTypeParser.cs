/*
 * Parses the two report-template strings into MessageTrackingReportTemplateType by exact,
 * case-sensitive match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class MessageTrackingReportTemplateTypeParser
	{
		public static MessageTrackingReportTemplateType Parse(string value)
		{
			switch (value)
			{
				case "Summary":
					return MessageTrackingReportTemplateType.Summary;
				case "RecipientPath":
					return MessageTrackingReportTemplateType.RecipientPath;
				// Null, empty or any other spelling throws InvalidOperationException quoting the
				// rejected value.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", value));
			}
		}
	}
}
