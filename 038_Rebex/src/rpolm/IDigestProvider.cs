/*
 * Pairs a PKCS algorithm identifier with a byte-array hash computation.
 */
namespace rpolm
{
	internal interface IDigestProvider
	{
		Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm { get; }
		byte[] ComputeHash(byte[] data);
	}
}
