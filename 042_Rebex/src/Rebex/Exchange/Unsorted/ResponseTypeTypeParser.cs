/*
 * Parses a meeting-response string into one of six ResponseTypeType members by exact,
 * case-sensitive match.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ResponseTypeTypeParser
	{
		public static ResponseTypeType Parse(string p0)
		{
			switch (p0)
			{
				// Unknown is returned only for that literal, and unlisted strings such as
				// "Accepted" (as opposed to the accepted "Accept") throw instead.
				case "Unknown":
					return ResponseTypeType.Unknown;
				case "Organizer":
					return ResponseTypeType.Organizer;
				case "Tentative":
					return ResponseTypeType.Tentative;
				case "Accept":
					return ResponseTypeType.Accept;
				case "Decline":
					return ResponseTypeType.Decline;
				case "NoResponseReceived":
					return ResponseTypeType.NoResponseReceived;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ResponseTypeType'.", p0));
			}
		}
	}
}
