/*
 * Extracted task suggestion: its text and a list of assignees.
 */
namespace Rebex.Exchange
{
	internal class TaskSuggestionType:EntityType
	{
		public string TaskString;

		public EmailUserType[] Assignees;
	}
}
