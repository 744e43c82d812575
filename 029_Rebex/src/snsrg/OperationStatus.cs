/*
 * Operation status: Pending (0, the default), Running, Completed or Failed.
 */
namespace snsrg
{
internal enum OperationStatus
{
Pending = 0,

Running,

Completed,

Failed
}
}
