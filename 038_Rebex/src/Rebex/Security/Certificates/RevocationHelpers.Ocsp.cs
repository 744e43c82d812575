/*
 * Two enums: the kind of an authority information access entry, and which certificates a
 * revocation check covers.
 */
namespace Rebex.Security.Certificates
{
	internal enum AuthorityInfoAccessMethod
	{
		Unknown,
		Ocsp,
		CaIssuers
	}

	internal enum RevocationMode
	{
		LeafCertificateOnly,
		EntireChain,
		ExcludeRootCertificate
	}
}
