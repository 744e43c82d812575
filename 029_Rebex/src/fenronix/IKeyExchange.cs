/*
 * Key agreement contract: publish our public key and compute a shared secret from the peer's
 * public key.
 */
namespace fenronix
{
    internal interface IKeyExchange
    {
        byte[] GetPublicKey();

        byte[] ComputeSharedSecret(byte[] peerPublicKey);
    }
}
