/*
 * Base with no fields of its own, under ResponseObjectType; MeetingRegistrationResponseObjectType
 * extends it.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class WellKnownResponseObjectType:ResponseObjectType
	{
	}
}
