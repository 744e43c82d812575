/*
 * Disposable cipher-suite factory parallel to jppqf: from a StandardCipherSuite and an oylkf it
 * creates a krojk or an srmkd, each with an overload that adds a dmyah.
 */
namespace ipksn
{
	/// <summary>
	/// Represents an applied cryptographic cipher suite.
	/// </summary>
	internal interface rvjkd : blxfa, System.IDisposable
	{
		krojk dipwy(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1, dmyah p2);
		krojk kfkuc(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1);
		srmkd taosl(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1, dmyah p2);
		srmkd ymyxc(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1);
	}
}
