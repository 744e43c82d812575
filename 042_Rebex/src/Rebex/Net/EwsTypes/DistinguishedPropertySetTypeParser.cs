/*
 * Converts a distinguished property set name such as "PublicStrings" to the
 * DistinguishedPropertySetType member with the same spelling, and accepts ten names.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// DistinguishedPropertySetType
	internal class DistinguishedPropertySetTypeParser
	{
		public static DistinguishedPropertySetType Parse(string value)
		{
			// Matching is exact and case-sensitive, so "publicstrings" or "Public Strings" finds
			// no case.
			switch (value)
			{
				case "Meeting":
					return DistinguishedPropertySetType.Meeting;
				case "Appointment":
					return DistinguishedPropertySetType.Appointment;
				case "Common":
					return DistinguishedPropertySetType.Common;
				case "PublicStrings":
					return DistinguishedPropertySetType.PublicStrings;
				case "Address":
					return DistinguishedPropertySetType.Address;
				case "InternetHeaders":
					return DistinguishedPropertySetType.InternetHeaders;
				case "CalendarAssistant":
					return DistinguishedPropertySetType.CalendarAssistant;
				case "UnifiedMessaging":
					return DistinguishedPropertySetType.UnifiedMessaging;
				case "Task":
					return DistinguishedPropertySetType.Task;
				case "Sharing":
					return DistinguishedPropertySetType.Sharing;
			}
			// Null, empty and unlisted names all reach this throw, so callers get an exception
			// instead of a default set.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedPropertySetType'.", value));
		}
	}
}
