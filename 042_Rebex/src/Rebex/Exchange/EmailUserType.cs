/*
 * Name and user id pair, used for the attendees and assignees of extracted suggestions.
 */
namespace Rebex.Exchange
{
	internal class EmailUserType
	{
		public string Name;

		public string UserId;
	}
}
