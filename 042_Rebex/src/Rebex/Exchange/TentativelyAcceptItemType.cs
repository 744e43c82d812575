/*
 * Tentative accept response, inheriting the optional proposed start and end.
 */
namespace Rebex.Exchange
{
	internal class TentativelyAcceptItemType:MeetingRegistrationResponseObjectType
	{
	}
}
