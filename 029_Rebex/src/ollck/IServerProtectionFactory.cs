/*
 * The server-side counterpart to the client factory, taking a ketcr secret. Its encryptors are
 * returned as IRecordEncryptor, and each creator is offered with and without a pdwqm logger.
 */
using Rebex.Net.Tls13;

namespace ollck;

internal interface IServerProtectionFactory : ICipherSuiteProvider, System.IDisposable
{
	IRecordEncryptor CreateEncryptor(StandardCipherSuite suite, ketcr secret, pdwqm logger);

	IRecordEncryptor CreateEncryptor(StandardCipherSuite suite, ketcr secret);

	waizd CreateDecryptor(StandardCipherSuite suite, ketcr secret, pdwqm logger);

	waizd CreateDecryptor(StandardCipherSuite suite, ketcr secret);
}
