/*
 * A signer that reports its signature algorithm identifier and signs bytes, plus an enum choosing
 * the key usage check mode.
 */
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Cryptography.Pkcs
{

	internal interface ICertificateSigner
	{
		AlgorithmIdentifier SignatureAlgorithmIdentifier { get; }

		byte[] Sign(byte[] data);
	}

	internal enum KeyUsageCheckType
	{
		NoCheck = 0,
		Cms = 1,
		SMime = 2,
	}
}
