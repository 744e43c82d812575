// Written from its callers (ltfaq, jsxqw) and implementer (pjqgr): a key that hands out a deriver of key material.
using KeyMaterialDeriver = Rebex.Security.Cryptography.KeyMaterialDeriver;

namespace przdo
{
	/// <summary>
	/// A deriver of key material from the secret agreed with the other party's public key.
	/// </summary>
	internal interface qfgcc
	{
		KeyMaterialDeriver tofbg(byte[] otherPublicKey);
	}
}
