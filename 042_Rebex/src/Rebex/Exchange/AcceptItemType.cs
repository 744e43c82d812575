/*
 * Accept response object with no fields of its own, inheriting message fields plus ProposedStart
 * and ProposedEnd.
 */
namespace Rebex.Exchange
{
	internal class AcceptItemType:MeetingRegistrationResponseObjectType
	{
	}
}
