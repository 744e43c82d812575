/*
 * Extracted meeting suggestion: attendees, location, subject, the source string, and optional
 * start and end times with Specified flags.
 */
using System;

namespace Rebex.Exchange
{
	internal class MeetingSuggestionType:EntityType
	{
		public EmailUserType[] Attendees;

		public string Location;

		public string Subject;

		public string MeetingString;

		public DateTime StartTime;

		public bool StartTimeSpecified;

		public DateTime EndTime;

		public bool EndTimeSpecified;
	}
}
