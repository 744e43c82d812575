/*
 * Pairs a method that returns this side's public key bytes with one that turns the peer's key
 * bytes into secret bytes.
 */
namespace rpolm
{
    internal interface IKeyExchange
    {
        byte[] GetPublicKey();
        byte[] ComputeSharedSecret(byte[] peerPublicKey);
    }
}
