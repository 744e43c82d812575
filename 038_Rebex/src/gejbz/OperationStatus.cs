/*
 * Three operation outcomes; Pending is zero, so a fresh field reads Pending.
 */
namespace gejbz
{
    internal enum OperationStatus
    {
        Pending = 0,
        Succeeded = 1,
        Failed = 2,
    }
}
