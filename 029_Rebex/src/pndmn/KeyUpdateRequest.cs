/*
 * One-byte flag sent with a key update. A value of 1 asks the peer to update its keys too.
 */
namespace pndmn {
    internal enum KeyUpdateRequest : byte{NotRequested=0,Requested=1}
}
