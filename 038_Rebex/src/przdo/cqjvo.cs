// Written from its callers (ltfaq, elpqy): a key that gives its raw public key.
namespace przdo
{
	/// <summary>
	/// The raw public key (for ECDH an uncompressed point, for EdDSA/X25519 the 32 key bytes).
	/// </summary>
	internal interface cqjvo
	{
		byte[] tyofz();
	}
}
