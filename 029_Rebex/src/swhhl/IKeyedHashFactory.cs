/*
 * Creates an rlxmy from a key, data and hashing algorithm id.
 */
namespace swhhl {
internal interface IKeyedHashFactory : System.IDisposable {
	rlxmy Create(dnidy key, urpyx<byte> data, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
}
}
