/*
 * Follow-up flag: a status plus three optional dates, each gated by its own Specified flag.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class FlagType
	{
		public FlagStatusType FlagStatus;

		public DateTime StartDate;

		public bool StartDateSpecified;

		public DateTime DueDate;

		public bool DueDateSpecified;

		public DateTime CompleteDate;

		public bool CompleteDateSpecified;
	}
}
