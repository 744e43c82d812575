/*
 * Prompt-driven helper: GetPrompts returns a name, an instruction, prompts and echo flags,
 * SubmitResponsesAsync answers them with a bool result, and GetResult and Reset complete it.
 */
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
namespace ipksn {
/// <summary>
/// Authentication helper for SSPI authentication.
/// </summary>
internal interface ISspiAuthenticationHelper {
    void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);
    evcsx GetResult();
    Task<bool> SubmitResponsesAsync(string[] responses);
    void Reset();
}
}
