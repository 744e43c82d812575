/*
 * Has the same shape as IAeadFactory but yields drcka encryptors and hhipo decryptors; the Default
 * variants drop the dptcs options argument.
 */
using System;

using Rebex.Net.Tls13;

namespace gnyis;

interface IRecordProtectionFactory : ICipherSuiteProvider, IDisposable
{
	drcka CreateEncryptor(StandardCipherSuite cipherSuite, rjdcc key, dptcs options);
	drcka CreateDefaultEncryptor(StandardCipherSuite cipherSuite, rjdcc key);
	hhipo CreateDecryptor(StandardCipherSuite cipherSuite, rjdcc key, dptcs options);
	hhipo CreateDefaultDecryptor(StandardCipherSuite cipherSuite, rjdcc key);
}
