/*
 * Builds a key (vvewu) or a secret (tpfvb) for a cipher suite from vpjeq parameters, optionally
 * with an ioqbv context.
 */
namespace swhhl {
internal interface IClientSecretFactory : ojdlu, System.IDisposable {
	vvewu CreateKey(Rebex.Net.Tls13.StandardCipherSuite suite, vpjeq parameters, ioqbv context);
	vvewu CreateKey(Rebex.Net.Tls13.StandardCipherSuite suite, vpjeq parameters);
	tpfvb CreateSecret(Rebex.Net.Tls13.StandardCipherSuite suite, vpjeq parameters, ioqbv context);
	tpfvb CreateSecret(Rebex.Net.Tls13.StandardCipherSuite suite, vpjeq parameters);
}
}
