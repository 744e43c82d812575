/*
 * Same shape as jppqf, but it takes a gepyw and yields a vapzj or an algla, each with an overload
 * that adds a dmyah.
 */
namespace ipksn
{
	/// <summary>
	/// Represents an available cryptographic cipher suite.
	/// </summary>
	internal interface jsevs : blxfa, System.IDisposable
	{
		vapzj wzmjn(Rebex.Net.Tls13.StandardCipherSuite p0, gepyw p1, dmyah p2);
		vapzj welwm(Rebex.Net.Tls13.StandardCipherSuite p0, gepyw p1);
		algla fwwmc(Rebex.Net.Tls13.StandardCipherSuite p0, gepyw p1, dmyah p2);
		algla iwgxw(Rebex.Net.Tls13.StandardCipherSuite p0, gepyw p1);
	}
}
