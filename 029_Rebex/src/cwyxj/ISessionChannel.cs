/*
 * Extends iuwdp with options, shutdown completion and task, abort, and session info.
 */
using System.Threading.Tasks;

namespace cwyxj
{
internal interface ISessionChannel : iuwdp
{
    kbvtq Options { get; }
    basdm<int> ShutdownCompletion { get; }
    Task ShutdownAsync();
    void Abort();
    ISessionInfo GetSessionInfo();
}
}
