/*
 * Adds wkdeq to fxovz; wkdeq maps a dwkrj to a fouyj of DistinguishedName.
 */
namespace ipksn
{
	internal interface krwkv : fxovz, System.IDisposable
	{
		fouyj<Rebex.Security.Certificates.DistinguishedName> wkdeq(dwkrj p0);
	}
}
