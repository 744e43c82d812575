/*
 * Shared base of the accept, tentative accept and decline responses, adding an optional proposed
 * start and end.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class MeetingRegistrationResponseObjectType:WellKnownResponseObjectType
	{
		public DateTime ProposedStart;

		public bool ProposedStartSpecified;

		public DateTime ProposedEnd;

		public bool ProposedEndSpecified;
	}
}
