/*
 * One keyboard-interactive exchange: supplies prompts with echo flags, accepts responses, yields a
 * result, and can be cancelled.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal interface IKeyboardInteractiveAuthentication
	{
		void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);

		IAuthenticationResult GetResult();

		bool SetResponses(string[] responses);

		void Cancel();
	}
}
