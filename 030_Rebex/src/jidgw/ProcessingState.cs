/*
 * Three processing states: Idle, Pending and Complete, with Idle as zero.
 */
namespace jidgw
{
    internal enum ProcessingState
    {
        Idle,
        Pending,
        Complete
    }
}
