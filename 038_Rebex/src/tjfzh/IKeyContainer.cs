/*
 * Key holder exposing CspParameters, the public key, and the private key behind an export flag.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IKeyContainer
	{
		CspParameters GetCspParameters();

		PublicKeyInfo GetPublicKey();

		PrivateKeyInfo GetPrivateKey(bool exportPrivateKey);
	}
}
