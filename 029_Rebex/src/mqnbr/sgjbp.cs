// Written from its callers (Rebex/Security/Cryptography/PublicKey.cs, SshPublicKey.Save): the formats a public key is saved in.
namespace mqnbr
{
	public enum sgjbp
	{
		// SSH2 armored text ("---- BEGIN SSH2 PUBLIC KEY ----"), the format Save writes by default
		tiowj = 0,
		// the raw SSH key blob, as GetBytes returns it
		dibac = 1,
		// the DER public key info
		vhyaa = 2,
	}
}
