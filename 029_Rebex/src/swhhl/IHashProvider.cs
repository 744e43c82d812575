/*
 * Makes transcript hashes by cipher suite or algorithm id, creates hashing algorithms, and maps a
 * suite to its hash id.
 */
namespace swhhl {
internal interface IHashProvider : System.IDisposable {
	ITranscriptHash CreateTranscriptHash(Rebex.Net.Tls13.StandardCipherSuite suite);
	ITranscriptHash CreateTranscriptHash(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
	bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);
	Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
	Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithmId(Rebex.Net.Tls13.StandardCipherSuite suite);
}
}
