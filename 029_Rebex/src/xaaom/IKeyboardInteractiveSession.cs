/*
 * Keyboard-interactive exchange: read prompts with echo flags, submit responses asynchronously,
 * then get the qnoui result or cancel.
 */
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	interface IKeyboardInteractiveSession
	{
		void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);

		qnoui GetResult();

		Task<bool> SetResponsesAsync(string[] responses);

		void Cancel();
	}
}
