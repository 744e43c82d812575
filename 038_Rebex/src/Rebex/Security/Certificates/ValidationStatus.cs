// Written from its callers (CertificateChain, przdo.zledm, OcspResponseParser).
using System;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Problems found while validating a certificate chain. The values inside mask 0x0F1FFFFF are
	/// those of X509ChainStatusFlags, which CertificateChain copies over unchanged; the others are
	/// set by the library itself.
	/// </summary>
	[Flags]
	public enum ValidationStatus : long
	{
		TimeNotValid = 0x1,
		SignatureNotValid = 0x8,
		RootNotTrusted = 0x20,
		IncompleteChain = 0x10000,
		UnsupportedSignatureAlgorithm = 0x200000,
		UnknownError = 0x400000,
		MoreErrors = 0x800000,
	}
}
