/*
 * Builds encryptors and decryptors for a cipher suite from a krkxe key, either plain or tied to a
 * kzxhd sequence generator; encryptors are ITls13Encryptor and decryptors are anxpw.
 */
namespace ccwsx
{
	using Rebex.Net;
	using Rebex.Net.Tls13;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;
	using System;

	internal interface ITrafficCipherFactory : ejibn, IDisposable
	{
		ITls13Encryptor CreateSequencedEncryptor(StandardCipherSuite suite, krkxe key, kzxhd seqGenerator);
		ITls13Encryptor CreateEncryptor(StandardCipherSuite suite, krkxe secret);
		anxpw CreateSequencedDecryptor(StandardCipherSuite suite, krkxe key, kzxhd seqGenerator);
		anxpw CreateDecryptor(StandardCipherSuite suite, krkxe secret);
	}
}
