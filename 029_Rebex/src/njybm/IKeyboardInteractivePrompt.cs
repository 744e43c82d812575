/*
 * Keyboard-interactive prompt: GetRequest yields the name, instruction, prompts and echo flags,
 * RespondAsync submits answers, and Cancel abandons it.
 */
using System.Threading.Tasks;

namespace njybm {
    internal interface IKeyboardInteractivePrompt {
        void GetRequest(out string name, out string instruction, out string[] prompts, out bool[] echo);
        ffdgm GetResult();
        Task<bool> RespondAsync(string[] responses);
        void Cancel();
    }
}
