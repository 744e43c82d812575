/*
 * Interactive prompt session: read the name, instructions, prompts and echo flags, submit
 * responses asynchronously for a bool outcome, or cancel.
 */
using System.Threading.Tasks;

using Rebex.Net;
using Rebex.Net.Tls13;

namespace gnyis;

interface IKeyboardInteractiveSession
{
	void GetPrompts(out string name, out string instructions, out string[] prompts, out bool[] echo);
	mwfzk GetState();
	Task<bool> SubmitResponsesAsync(string[] responses);
	void Cancel();
}
