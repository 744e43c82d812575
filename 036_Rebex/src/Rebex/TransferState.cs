/*
 * Transfer states Idle, Running and Finished, valued 0 to 2.
 */
namespace Rebex
{
        internal enum TransferState
        {
                Idle,
                Running,
                Finished
        }
}
