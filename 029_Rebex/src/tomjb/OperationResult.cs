/*
 * Int outcome of an operation, from None (0) through TimedOut (6).
 */
namespace tomjb;

internal enum OperationResult : int
{
    None = 0,
    Pending = 1,
    Running = 2,
    Succeeded = 3,
    Failed = 4,
    Cancelled = 5,
    TimedOut = 6
}
