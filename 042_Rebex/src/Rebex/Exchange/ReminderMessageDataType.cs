/*
 * Reminder details: text, location, and optional start and end times with Specified flags.
 */
namespace Rebex.Exchange
{
	internal class ReminderMessageDataType
	{
		public string ReminderText;

		public string Location;

		public System.DateTime StartTime;

		public bool StartTimeSpecified;

		public System.DateTime EndTime;

		public bool EndTimeSpecified;
	}
}
