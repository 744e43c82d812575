/*
 * Transfer outcome of success, failure or cancellation; Success is the zero default.
 */
namespace swhhl
{
    internal enum TransferResult
    {
        Success,
        Failure,
        Cancelled
    }
}
