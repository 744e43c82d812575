/*
 * Data direction: Inbound is 0, the default, and Outbound is 1.
 */
namespace pndmn {
    internal enum TransferDirection {
        Inbound=0,Outbound=1
    }
}
