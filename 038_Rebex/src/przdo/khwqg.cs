using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// An asymmetric key whose keys can be exported: the public key (ngtvv), the key pair
	/// (uqanr, with the private parameters when asked) and the CSP parameters it lives under (frxus).
	/// </summary>
	internal interface khwqg
	{
		ltojo ngtvv();

		bbaen uqanr(bool includePrivateParameters);

		CspParameters frxus();
	}
}
