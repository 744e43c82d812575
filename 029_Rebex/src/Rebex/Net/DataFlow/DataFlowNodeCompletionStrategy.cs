/*
 * Completion strategy choices for data-flow nodes, with Unspecified as the zero default.
 */
namespace Rebex.Net.DataFlow
{
    internal enum DataFlowNodeCompletionStrategy
    {
        Unspecified = 0,
        Fast,
        Slow
    }
}
