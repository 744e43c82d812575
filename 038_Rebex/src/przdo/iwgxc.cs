// Written from its callers (ltfaq) and implementers (elpqy, pjqgr): a key that agrees a secret.
namespace przdo
{
	/// <summary>
	/// The raw secret agreed with the other party's public key, or null where the key agrees none.
	/// </summary>
	internal interface iwgxc
	{
		byte[] kndil(byte[] otherPublicKey);
	}
}
