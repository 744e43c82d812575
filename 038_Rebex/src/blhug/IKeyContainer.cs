namespace blhug {
	/// <summary>
	/// Gives out CSP parameters, the Rebex public key info, and the private key info, passing an
	/// exportable flag through.
	/// </summary>
	internal interface IKeyContainer {
		System.Security.Cryptography.CspParameters GetCspParameters();
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool exportable);
	}
}
