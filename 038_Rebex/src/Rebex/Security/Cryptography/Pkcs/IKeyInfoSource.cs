/*
 * Declares a key source yielding CSP parameters, public key info, and private key info with an
 * exportable switch.
 */
using Rebex.IO;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal interface IKeyInfoSource
	{
		System.Security.Cryptography.CspParameters GetCspParameters();
		PublicKeyInfo GetPublicKeyInfo();
		PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
	}
}
