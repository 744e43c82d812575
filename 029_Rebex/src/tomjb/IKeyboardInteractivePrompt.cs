/*
 * Keyboard-interactive prompt: GetPrompt gives a name, instruction, prompts and echo flags,
 * SubmitAsync sends the responses, and Cancel drops the prompt.
 */
namespace tomjb;

internal interface IKeyboardInteractivePrompt
{
    void GetPrompt(out string name, out string instruction, out string[] prompts, out bool[] echo);
    sxxqc GetResponseState();
    System.Threading.Tasks.Task<bool> SubmitAsync(string[] responses);
    void Cancel();
}
