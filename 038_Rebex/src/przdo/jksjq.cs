// Written from its callers (RsaEncryptionParameters, uftva's fallbacks in Rebex.Common.2.cs): parameters a platform key may not handle.
namespace przdo
{
	/// <summary>
	/// Parameters of an RSA operation; non-standard ones (a distinct mask hash, SHA-224) are left to the
	/// managed implementation, which FIPS-only mode refuses.
	/// </summary>
	internal interface jksjq
	{
		bool IsNonStandard { get; }
	}
}
