/*
 * Exposes a request through out parameters, then answers it asynchronously or cancels it.
 */
namespace cybas;

using System.Threading.Tasks;

internal interface IKeyboardInteractivePrompt
{
    void GetRequest(out string p0, out string p1, out string[] p2, out bool[] p3);
    uhovl CreateContext();
    Task<bool> RespondAsync(string[] p0);
    void Cancel();
}
