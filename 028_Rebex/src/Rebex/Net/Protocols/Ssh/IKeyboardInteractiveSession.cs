/*
 * One keyboard-interactive exchange: fetch prompts with per-prompt echo flags, submit responses,
 * read the resulting user, or cancel.
 */
namespace Rebex.Net.Protocols.Ssh
{
    using Packets;

    internal interface IKeyboardInteractiveSession
    {
        void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);
        IAuthenticatedUser GetResult();
        bool SubmitResponses(string[] responses);
        void Cancel();
    }
}
