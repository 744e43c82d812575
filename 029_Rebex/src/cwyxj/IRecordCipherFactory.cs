/*
 * Disposable factory that also implements guhuz. It creates fmbxj encryptors and wtkpb decryptors
 * for a StandardCipherSuite from an hhfcj secret, each with or without ierot options.
 */
using Rebex.Net.Tls13;
using System;

namespace cwyxj
{
    internal interface IRecordCipherFactory : guhuz, IDisposable
  {
    fmbxj CreateEncryptor(StandardCipherSuite cipherSuite, hhfcj secret, ierot options);

    fmbxj CreateEncryptor(StandardCipherSuite cipherSuite, hhfcj secret);

    wtkpb CreateDecryptor(StandardCipherSuite cipherSuite, hhfcj secret, ierot options);

    wtkpb CreateDecryptor(StandardCipherSuite cipherSuite, hhfcj secret);
  }
}
