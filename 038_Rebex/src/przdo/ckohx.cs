// Written from its callers (ltojo, bbaen, CertificateRevocationList, jpfiv, mshsv, ovqij): the base of przdo's key and PKCS objects.
namespace przdo
{
	/// <summary>
	/// Base of the public and private key objects, CRLs and PKCS #7 messages.
	/// </summary>
	public abstract class ckohx
	{
	}
}
