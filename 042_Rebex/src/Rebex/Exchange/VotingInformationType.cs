/*
 * Voting options as VotingOptionDataType entries, plus a response string.
 */
namespace Rebex.Exchange
{
	internal class VotingInformationType
	{
		public VotingOptionDataType[] UserOptions;

		public string VotingResponse;
	}
}
