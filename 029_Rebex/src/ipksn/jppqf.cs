/*
 * Disposable cipher-suite factory: from a StandardCipherSuite and an oylkf it creates a hiygh or
 * an algla, and each creator has an overload that adds a dmyah.
 */
namespace ipksn
{
	/// <summary>
	/// Represents an available cryptographic cipher suite.
	/// </summary>
	internal interface jppqf : blxfa, System.IDisposable
	{
		hiygh odjey(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1, dmyah p2);
		hiygh isgcq(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1);
		algla uogxs(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1, dmyah p2);
		algla zckzv(Rebex.Net.Tls13.StandardCipherSuite p0, oylkf p1);
	}
}
