/*
 * Builds AEAD encryptors (clpjd) and decryptors (umecg) for a cipher suite from an upozi key, each
 * either plain or bound to a kzxhd sequence generator.
 */
namespace ccwsx
{
	using Rebex.Net;
	using Rebex.Net.Tls13;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;
	using System;

	internal interface IAeadCipherFactory : ejibn, IDisposable
	{
		clpjd CreateSequencedEncryptor(StandardCipherSuite suite, upozi key, kzxhd seqGenerator);
		clpjd CreateEncryptor(StandardCipherSuite suite, upozi key);
		umecg CreateSequencedDecryptor(StandardCipherSuite suite, upozi key, kzxhd seqGenerator);
		umecg CreateDecryptor(StandardCipherSuite suite, upozi key);
	}
}
