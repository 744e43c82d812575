/*
 * Seven connection phases numbered 0 to 6, so ordered comparisons follow the declaration order.
 */
namespace pndmn {
    internal enum ConnectionPhase {
        Idle=0,Connecting=1,Connected=2,Negotiating=3,Ready=4,Closing=5,Closed=6
    }
}
