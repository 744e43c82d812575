namespace ipksn
{
	/// <summary>
	/// Describes a private key to be used for different SSH protocols.
	/// </summary>
	internal interface IPrivateKeySource
	{
		string Name { get; }
		string irhsw();
		Rebex.Net.SshPrivateKey GetPrivateKey();
	}
}
