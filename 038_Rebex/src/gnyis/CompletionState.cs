/*
 * Outcome states of an operation: pending, completed or failed.
 */
namespace gnyis
{
    internal enum CompletionState
    {
        Pending,
        Completed,
        Failed,
    }
}
