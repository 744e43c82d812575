// Written from its callers (RsaEncryptionParameters, uqxql.dymex, aaeco, jsxqw): the padding of an RSA encryption.
namespace przdo
{
	/// <summary>
	/// PKCS#1 v1.5 (zlhdd) or OAEP (aaxnz), numbered as EncryptionPaddingScheme numbers them.
	/// </summary>
	internal enum upfup
	{
		zlhdd = 1,
		aaxnz = 2,
	}
}
