/*
 * Key agreement: publishes the local public key and derives a shared secret from the peer's public
 * key.
 */
namespace pndmn {
    internal interface IKeyAgreement {
        byte[] GetPublicKey();
        byte[] DeriveSharedSecret(byte[] peerPublicKey);
    }
}
