/*
 * Receives one pndmn.bugcx packet per Handle call and returns nothing.
 */
namespace pndmn {
    internal interface IPacketHandler {
        void Handle( pndmn.bugcx packet);
    }
}
