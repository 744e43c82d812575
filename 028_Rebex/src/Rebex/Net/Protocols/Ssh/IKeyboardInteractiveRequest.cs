/*
 * One keyboard-interactive exchange: GetPrompts supplies prompts with echo flags, SetResponses
 * takes the answers, and GetResult yields the session.
 */
namespace Rebex.Net.Protocols.Ssh
{
	// Backend of "keyboard-interactive" authentication request.
	internal interface IKeyboardInteractiveRequest
	{
		void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);

		IUserSession GetResult();

		bool SetResponses(string[] responses);

		void Cancel();
	}
}
