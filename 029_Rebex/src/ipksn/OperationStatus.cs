/*
 * Int-backed status codes; None is 0, so a default status is None.
 */
namespace ipksn {
internal enum OperationStatus : int {
    Completed = 3,
    None = 0,
    InProgress = 2,
    Failed = 4,
    Canceled = 5,
    Pending = 1
}
}
