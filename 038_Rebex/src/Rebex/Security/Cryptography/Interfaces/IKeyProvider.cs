using Rebex.Security.Cryptography.Pkcs;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface IKeyProvider
	{
		CspParameters
			GetProviderInfo();

		PublicKeyInfo
			GetPublicKey();

		/// <summary>
		/// With silent set to true, the key must be obtained without showing any user interface.
		/// </summary>
		PrivateKeyInfo
			GetPrivateKey(bool silent); // "silent" prevents the process from showing UI and asking user for things
	}
}
