/*
 * Builds block-cipher encryptors (zwipx) and decryptors for a cipher suite from a krkxe key, plain
 * or tied to a kzxhd sequence generator; the decryptors share IAeadCipherFactory's umecg type.
 */
namespace ccwsx
{
	using Rebex.Net;
	using Rebex.Net.Tls13;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;
	using System;

	internal interface IBlockCipherFactory : ejibn, IDisposable
	{
		zwipx CreateSequencedEncryptor(StandardCipherSuite suite, krkxe key, kzxhd seqGenerator);
		zwipx CreateEncryptor(StandardCipherSuite suite, krkxe key);
		umecg CreateSequencedDecryptor(StandardCipherSuite suite, krkxe key, kzxhd seqGenerator);
		umecg CreateDecryptor(StandardCipherSuite suite, krkxe key);
	}
}
