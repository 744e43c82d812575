/*
 * Holds a message's flag: a status string and three nullable dates, filled by ParseFlag, which
 * passes true to gbdkp.gcxmf only for CompletedDateTime.
 */
using System;

namespace alvodor
{
	internal class GraphMessageFlag
	{
		private string flagStatus;
		public string FlagStatus
		{
			get { return flagStatus; }
			set { flagStatus = value; }
		}

		private DateTime? completedDateTime;
		public DateTime? CompletedDateTime
		{
			get { return completedDateTime; }
			set { completedDateTime = value; }
		}

		private DateTime? dueDateTime;
		public DateTime? DueDateTime
		{
			get { return dueDateTime; }
			set { dueDateTime = value; }
		}

		private DateTime? startDateTime;
		public DateTime? StartDateTime
		{
			get { return startDateTime; }
			set { startDateTime = value; }
		}
	}
}
