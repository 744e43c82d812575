/*
 * Disposable factory keyed by StandardCipherSuite or HashingAlgorithmId: it creates seidm and
 * HashingAlgorithm instances, maps a suite to its hash id, and answers a yes/no einwe query for
 * each suite.
 */
namespace ipksn
{
	internal interface cxpem : System.IDisposable
	{
		seidm iqyid(Rebex.Net.Tls13.StandardCipherSuite p0);
		seidm viubp(Rebex.Security.Cryptography.HashingAlgorithmId p0);
		bool einwe(Rebex.Net.Tls13.StandardCipherSuite p0);
		Rebex.Security.Cryptography.HashingAlgorithm ainkv(Rebex.Security.Cryptography.HashingAlgorithmId p0);
		Rebex.Security.Cryptography.HashingAlgorithmId paxsz(Rebex.Net.Tls13.StandardCipherSuite p0);
	}
}
