// Written from its callers (OpenSshPrivateKeyFormat, SshRsa/Dsa/Ecdsa/Ed25519KeyFormat): one key type of the OpenSSH private key file.
namespace przdo
{
	internal interface pnfdo
	{
		/// <summary>Reads the key type's private fields from the decrypted private section.</summary>
		bbaen cupwm(snwfy reader, string keyType);

		/// <summary>Writes the key's public blob and its private fields.</summary>
		SshKeyBlobs nantw(bbaen key);
	}
}
