/*
 * Transfer steps 0 to 4, from Idle through Reading, Writing and Flushing to Completed.
 */
namespace pndmn {
    internal enum TransferState
    {
        Idle=0,
        Reading=1,
        Writing=2,
        Flushing=3,
        Completed=4,
    }
}
