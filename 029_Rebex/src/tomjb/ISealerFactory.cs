/*
 * Sealing counterpart of IOpenerFactory: builds spluw sealers and bapop secret handlers for each
 * suite from an nugym secret, with or without an xgufq context.
 */
using System;
using Rebex.Net.Tls13;

namespace tomjb;

internal interface ISealerFactory : ICipherSuiteServices, IDisposable
{
    spluw CreateSealer(StandardCipherSuite suite, nugym secret, xgufq context);
    spluw CreateSealer(StandardCipherSuite suite, nugym secret);
    bapop CreateSecretHandler(StandardCipherSuite suite, nugym secret, xgufq context);
    bapop CreateSecretHandler(StandardCipherSuite suite, nugym secret);
}
