using System.Collections.Generic;
using System.Linq;

namespace Rebex.Net;

/// <summary>
/// Client certificate selector that chooses from an additional set of client certificates.
/// </summary>
/// <remarks>
/// If the server sends a list of acceptable issuers, a certificate matching one of them is selected;
/// otherwise any suitable certificate of the set is used. When no certificate of the set fits,
/// the selection is delegated to the secondary handler.
/// </remarks>
internal class ClientCertificateHandler : aosdk
{
    private readonly List<wtlvl> _httpCertificates;
    private readonly aosdk _secondaryHandler;

    /// <summary>
    /// Initializes a <see cref="T:Rebex.Net.ClientCertificateHandler" /> instance with the given set of certificates and the secondary (inner) handler.
    /// </summary>
    /// <param name="certificates">Set of certificates for the handler.</param>
    /// <param name="secondaryHandler">
    /// The handler to which the selection is delegated (a default handler is used when null).
    /// </param>
    public ClientCertificateHandler(mamtz certificates, aosdk secondaryHandler)
    {
        _httpCertificates = new(certificates);
        _secondaryHandler = secondaryHandler ?? alqwf.ufugc;
    }

    /// <summary>
    /// Selects the client certificate to use.
    /// </summary>
    /// <param name="affinity">Connection the certificate is requested for.</param>
    /// <param name="issuerList">Issuers accepted by the server.</param>
    /// <returns>The selected client certificate.</returns>
    public fewdl shdob(ehrzx affinity, pmrgt[]? issuerList)
    {
        using (yvnnw buffer = new(_httpCertificates))
        {
            // The first pass accepts a certificate usable with any of TLS 1.0 through 1.3.
            gyltu protocols = gyltu.Tls13 | gyltu.Tls12 | gyltu.Tls11 | gyltu.Tls10;
            fewdl certificate = SelectCertificate(buffer, issuerList, protocols);
            if (certificate is not null)
            {
                return certificate;
            }

            // The second pass narrows the protocol set to TLS 1.3 and TLS 1.0, so it only runs
            // when the broader pass found nothing.
            certificate = SelectCertificate(buffer, issuerList, gyltu.Tls13 | gyltu.Tls10);
            if (certificate is not null)
            {
                return certificate;
            }
        }

        // Reached only when neither pass found a certificate in the set; the secondary handler
        // then makes the choice.
        return _secondaryHandler.shdob(affinity, issuerList);
    }

    private fewdl SelectCertificate(yvnnw buffer, pmrgt[] issuerList, gyltu protocols)
    {
        wtlvl[]? list;
        // A null or empty issuer list means the server named no issuers, so any certificate
        // fitting the protocols qualifies.
        if (issuerList is null || issuerList.Length == 0)
        {
            list = buffer.ciwkn(protocols);
        }
        else
        {
            list = buffer.rdnja(issuerList, protocols);
        }

        // The result is taken from the original set in its stored order, matched by seriy, so the
        // first configured match wins rather than the first candidate returned by the buffer.
        return list is not null && list.Length != 0
            ? fewdl.rhfuf(_httpCertificates.First(certificate => list.Any(candidate => candidate.seriy == certificate.seriy)))
            : null;
    }
}
