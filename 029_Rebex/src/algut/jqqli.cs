using Rebex.Common;

namespace algut;

/// <summary>
/// Disposable lookups keyed by StandardCipherSuite or HashingAlgorithmId. deujf maps a suite to a
/// HashingAlgorithmId, and rufqp and dcmde return a zbikm for either key.
/// </summary>
internal interface jqqli : System.IDisposable
{
	Rebex.Security.Cryptography.HashingAlgorithmId deujf(Rebex.Net.Tls13.StandardCipherSuite p0);

	zbikm rufqp(Rebex.Net.Tls13.StandardCipherSuite p0);

	zbikm dcmde(Rebex.Security.Cryptography.HashingAlgorithmId p0);

	bool zeezg(Rebex.Net.Tls13.StandardCipherSuite p0);

	oaomh ixbau(Rebex.Security.Cryptography.HashingAlgorithmId p0);
}
