/*
 * Builds decryption contexts and mmdlw secret handlers for each cipher suite from a pugft secret,
 * with and without an xgufq context, and also carries the ICipherSuiteServices lookups.
 */
using System;
using Rebex.Net.Tls13;

namespace tomjb;

internal interface IDecryptorFactory : ICipherSuiteServices, IDisposable
{
    IDecryptionContext CreateDecryptor(StandardCipherSuite suite, pugft secret, xgufq context);
    IDecryptionContext CreateDecryptor(StandardCipherSuite suite, pugft secret);
    mmdlw CreateSecretHandler(StandardCipherSuite suite, pugft secret, xgufq context);
    mmdlw CreateSecretHandler(StandardCipherSuite suite, pugft secret);
}
