/*
 * Returns a local public key as bytes and turns a peer's public key bytes into shared-secret
 * bytes.
 */
namespace belreno
{
    interface IKeyExchange
    {
        byte[] GetPublicKey();

        byte[] ComputeSharedSecret(byte[] peerPublicKey);
    }
}
