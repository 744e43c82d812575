/*
 * Adds encryptor and decryptor creation to the cipher suite lookup, working from a TLS 1.3 suite
 * and a key type. Each comes as a pair of overloads: one takes a secret and one does not.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal interface ICipherFactory : ICipherSuiteProvider, IDisposable
	{
		auaxo CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, kioze keyType, mbdez secret);


		auaxo CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, kioze keyType);


		cwfza CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, kioze keyType, mbdez secret);


		cwfza CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, kioze keyType);
	}
}
