/*
 * Voting option: a display name and an optional send prompt with its Specified flag.
 */
namespace Rebex.Exchange
{
	internal class VotingOptionDataType
	{
		public string DisplayName;

		public SendPromptType SendPrompt;

		public bool SendPromptSpecified;
	}
}
