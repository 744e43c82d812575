/*
 * Handle around an IOperation, set up through Initialize with an id, description, async flag, log,
 * timeout and callback; Begin and End each return an int.
 */
using Rebex;

namespace tomjb;

internal interface IOperationHandle
{
    int Id { get; }
    string Description { get; }
    bvfej Log { get; }
    IOperation Operation { get; }
    bool IsAsync { get; }
    void Release();
    void Initialize(int id, string description, IOperation operation, bool isAsync, bvfej log, int timeout, fwvnl<rwgyw> callback);
    int Begin();
    int End();
}
