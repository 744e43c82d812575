/*
 * Builds a key (sfjbu) or a secret (tpfvb) for a cipher suite from cvdqq parameters, optionally
 * with an ioqbv context.
 */
namespace swhhl {
internal interface IServerSecretFactory : ojdlu, System.IDisposable {
	sfjbu CreateKey(Rebex.Net.Tls13.StandardCipherSuite suite, cvdqq parameters, ioqbv context);
	sfjbu CreateKey(Rebex.Net.Tls13.StandardCipherSuite suite, cvdqq parameters);
	tpfvb CreateSecret(Rebex.Net.Tls13.StandardCipherSuite suite, cvdqq parameters, ioqbv context);
	tpfvb CreateSecret(Rebex.Net.Tls13.StandardCipherSuite suite, cvdqq parameters);
}
}
