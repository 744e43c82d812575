/*
 * Creates hashes either from a cipher suite or from a HashingAlgorithmId, and creates HMACs by
 * algorithm. GetHashAlgorithm maps a suite to its algorithm, and IsSupported tests a suite.
 */
using Rebex.Security.Cryptography;

namespace ollck;

internal interface IHashProvider : System.IDisposable
{
	qmtma CreateHash(Rebex.Net.Tls13.StandardCipherSuite suite);

	qmtma CreateHash(HashingAlgorithmId algorithm);

	bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);

	anecs CreateHmac(HashingAlgorithmId algorithm);

	HashingAlgorithmId GetHashAlgorithm(Rebex.Net.Tls13.StandardCipherSuite suite);
}
