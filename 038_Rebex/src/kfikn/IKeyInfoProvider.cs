using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace kfikn
{
	#region Helper interfaces

	/// <summary>
	/// Exposes one key in three forms: CSP parameters, public key info and private key info. Only
	/// the private form takes an exportable flag.
	/// </summary>
	internal interface IKeyInfoProvider
	{
		/// <summary>
		/// Gets the <see cref="System.Security.Cryptography.CspParameters"/>.
		/// </summary>
		System.Security.Cryptography.CspParameters GetCspParameters();

		/// <summary>
		/// Gets the <see cref="PublicKeyInfo"/> object.
		/// </summary>
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKeyInfo();

		/// <summary>
		/// Gets the <see cref="PrivateKeyInfo"/> object.
		/// </summary>
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
	}

	#endregion
}
