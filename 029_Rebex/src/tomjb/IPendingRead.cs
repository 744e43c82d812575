/*
 * A pending read whose WaitAsync yields an int, plus a description string.
 */
using System.Threading.Tasks;

namespace tomjb;

internal interface IPendingRead
{
    Task<int> WaitAsync();
    string Description { get; }
}
