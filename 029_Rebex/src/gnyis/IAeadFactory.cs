/*
 * Builds AEAD transforms for a cipher suite and key: encryptors come back as keyed transforms and
 * decryptors as qlkpk. The Default variants omit the dptcs options argument, and as a cipher suite
 * provider it also answers support queries.
 */
using Rebex.Net.Tls13;

using System;

namespace gnyis;

interface IAeadFactory : ICipherSuiteProvider, IDisposable
{
	IKeyedAeadTransform CreateEncryptor(StandardCipherSuite cipherSuite, rjdcc key, dptcs options);
	IKeyedAeadTransform CreateDefaultEncryptor(StandardCipherSuite cipherSuite, rjdcc key);
	qlkpk CreateDecryptor(StandardCipherSuite cipherSuite, rjdcc key, dptcs options);
	qlkpk CreateDefaultDecryptor(StandardCipherSuite cipherSuite, rjdcc key);
}
