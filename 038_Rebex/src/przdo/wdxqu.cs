// Written from its callers (ptsgi in przdo.3.cs, vvfjp, CertificateIssuer): the kind of an alternative name, its X.509 GeneralName choice number.
namespace przdo
{
	public enum wdxqu
	{
		wkmbz = 0,
		kqjpg = 1,
		wzgdv = 2,
		wjqsh = 4,
		javzg = 6,
		zlxnq = 7,
	}
}
