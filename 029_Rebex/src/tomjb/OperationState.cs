/*
 * Int state of an operation, read through IOperation.State: Created, Running, Completed or
 * Faulted.
 */
namespace tomjb;

internal enum OperationState : int
{
    Created = 0,
    Running = 1,
    Completed = 2,
    Faulted = 3
}
