/*
 * Signs or verifies a reqmc hash with a dnidy key under a given hashing algorithm.
 */
namespace swhhl {
internal interface IHandshakeSignatureProvider : System.IDisposable {
	bool Verify(dnidy key, reqmc hash, urpyx<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
	urpyx<byte> Sign(dnidy key, reqmc hash, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
}
}
