/*
 * Creates record ciphers, encryptors, decryptors and key material for a given StandardCipherSuite.
 * IsSupported checks one suite, and GetSupportedCipherSuites lists them all.
 */
using System;
using Rebex.Net.Tls13;

namespace Rebex.Net.Internal
{
	internal interface ICipherProvider : IDisposable
	{
		RecordCipher CreateRecordCipher(StandardCipherSuite suite);
		bool IsSupported(StandardCipherSuite suite);
		RecordEncryptor CreateRecordEncryptor(StandardCipherSuite suite);
		RecordDecryptor CreateRecordDecryptor(StandardCipherSuite suite);
		KeyMaterial CreateKeyMaterial(StandardCipherSuite suite);
		BufferSpan<StandardCipherSuite> GetSupportedCipherSuites();
	}
}
