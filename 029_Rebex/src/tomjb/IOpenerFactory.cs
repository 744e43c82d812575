/*
 * Builds smujt openers and mmdlw secret handlers for each suite from an nugym secret, with or
 * without an xgufq context; it mirrors IDecryptorFactory but takes nugym secrets.
 */
using System;

namespace tomjb;

internal interface IOpenerFactory : ICipherSuiteServices, IDisposable
{
    smujt CreateOpener(Rebex.Net.Tls13.StandardCipherSuite suite, nugym secret, xgufq context);
    smujt CreateOpener(Rebex.Net.Tls13.StandardCipherSuite suite, nugym secret);
    mmdlw CreateSecretHandler(Rebex.Net.Tls13.StandardCipherSuite suite, nugym secret, xgufq context);
    mmdlw CreateSecretHandler(Rebex.Net.Tls13.StandardCipherSuite suite, nugym secret);
}
