/*
 * One keyboard-interactive step: GetPrompts returns the prompts with their echo flags, and
 * SendResponses answers them asynchronously, yielding a bool.
 */
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal interface IKeyboardInteractivePrompt
	{

		void GetPrompts(out string name, out string instructions, out string[] prompts, out bool[] echo);

		qkybz GetState();

		System.Threading.Tasks.Task<bool> SendResponses(string[] responses);

		void Cancel();
	}
}
