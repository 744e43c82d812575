namespace ipksn
{
	/// <summary>
	/// Describes a private key to be used for different SSH protocols.
	/// </summary>
	internal interface qgjcu
	{
		string zowvv { get; }
		string irhsw();
		Rebex.Net.SshPrivateKey nndsj();
	}
}
