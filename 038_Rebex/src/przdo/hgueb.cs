// Written from its callers (przdo.SignatureParameters.Resolve, jsxqw.CreateSignaturePadding): the padding of a signature.
namespace przdo
{
	/// <summary>
	/// Padding of a signature: PKCS #1 v1.5 (RSA's default), PSS, or none (DSA, ECDSA, EdDSA);
	/// -1 when left unset.
	/// </summary>
	internal enum hgueb
	{
		phvmj = 0,
		mslzw = 1,
		krpni = 2,
	}
}
