/*
 * One meeting attendee: a mailbox, a response state and optional times, each value-typed field
 * paired with a Specified flag that marks whether it is present.
 */
using System;
using System.Xml.Serialization;


namespace Rebex.Exchange
{
	internal class AttendeeType
	{
        public EmailAddressType Mailbox;

		public ResponseTypeType ResponseType;

		public bool ResponseTypeSpecified;

		public DateTime LastResponseTime;

		public bool LastResponseTimeSpecified;

		public DateTime ProposedStart;

		public bool ProposedStartSpecified;

		public DateTime ProposedEnd;

		public bool ProposedEndSpecified;
	}
}
