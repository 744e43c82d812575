/*
 * Declares a callback that picks one certificate entry for a URI, and a struct holding a Ski
 * string and two indices.
 */
using System.Collections.Generic;

namespace Rebex.CertManager;

public delegate CertificateEntry CertProvider(CertificateUri uri, IList<CertificateEntry> certificates);

public struct CaCertificate
{
    public string Ski;

    public int OperatorIndex;

    public int ProviderIndex;
}
