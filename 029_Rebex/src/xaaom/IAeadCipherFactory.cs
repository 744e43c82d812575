/*
 * Factory for AEAD encryptors and decryptors keyed by cipher suite, hwywj key and dcftt IV; each
 * direction also has an overload without the IV.
 */
using System;

using Rebex.Net.Tls13;

using xaaom;

namespace xaaom
{
	internal interface IAeadCipherFactory : bssjb, IDisposable
	{
		anafa CreateEncryptor(StandardCipherSuite cipherSuite, hwywj key, dcftt iv);

		anafa CreateEncryptor(StandardCipherSuite cipherSuite, hwywj key);

		mphhf CreateDecryptor(StandardCipherSuite cipherSuite, hwywj key, dcftt iv);

		mphhf CreateDecryptor(StandardCipherSuite cipherSuite, hwywj key);
	}
}
