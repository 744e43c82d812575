/*
 * Encrypting counterpart of IDecryptorFactory: builds IEncryptionContext instances and bapop
 * secret handlers for each suite from a pugft secret, with and without an xgufq context.
 */
using System;
using Rebex.Net.Tls13;

namespace tomjb;

internal interface IEncryptorFactory : ICipherSuiteServices, IDisposable
{
    IEncryptionContext CreateEncryptor(StandardCipherSuite suite, pugft secret, xgufq context);
    IEncryptionContext CreateEncryptor(StandardCipherSuite suite, pugft secret);
    bapop CreateSecretHandler(StandardCipherSuite suite, pugft secret, xgufq context);
    bapop CreateSecretHandler(StandardCipherSuite suite, pugft secret);
}
