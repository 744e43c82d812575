/*
 * Decline response object, inheriting ProposedStart and ProposedEnd along with their Specified
 * flags.
 */
namespace Rebex.Exchange
{
	internal class DeclineItemType:MeetingRegistrationResponseObjectType
	{
	}
}
