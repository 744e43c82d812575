/*
 * Adds to the cipher-suite lookups the creation of encryptors and decryptors from a suite and a
 * ckirt secret. Each of the two is offered with and without a pdwqm logger.
 */
namespace ollck;

internal interface IClientProtectionFactory : ICipherSuiteProvider, System.IDisposable
{
	ltuum CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, ckirt secret, pdwqm logger);

	ltuum CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, ckirt secret);

	waizd CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, ckirt secret, pdwqm logger);

	waizd CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, ckirt secret);
}
