/*
 * Produces the local public key and derives a shared secret from the peer's key.
 */
namespace swhhl {
internal interface ISshKeyAgreement {
	byte[] CreatePublicKey();
	byte[] ComputeSharedSecret(byte[] peerPublicKey);
}
}
