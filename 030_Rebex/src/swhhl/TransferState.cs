/*
 * Transfer state of idle, running or finished; Idle is the zero default.
 */
namespace swhhl
{
    internal enum TransferState
    {
        Idle,
        Running,
        Finished
    }
}
