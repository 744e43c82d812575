/*
 * Creates a key share for a side and a group, and accepts the bytes of a peer's share with a bool
 * result.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IKeyShareProvider : System.IDisposable   {
        pndmn.yhgtg CreateKeyShare( pndmn.ConnectionSide side,pndmn.cahut group);
        bool AcceptKeyShare( pndmn.ConnectionSide side,pndmn.cahut group,pndmn.atwaw<byte> data);
    }
}
