using System;
using System.Collections.Generic;
using Rebex.Security.Certificates;

namespace fenronix
{
    internal interface rhbmi : IDisposable
    {
        xmfen<hsdar> mippb(CertificateChain chain, mldqe flags);

        xmfen<hsdar> uarsd(CertificateChain chain);

        uzhgg rkola(Certificate forCert, IEnumerable<vywez> signatureSchemes, xmfen<byte> dataToSign, kyrnp peerType);

        pdhfa<CertificateChain> pfmgp(xmfen<hsdar> certificates);

        bool yizgv(Certificate certificate, xmfen<byte> signedContent, vywez signatureScheme, xmfen<byte> signature, kyrnp peerType);

        pdhfa<CertificateChain> nqehq(xmfen<DistinguishedName> distinguishedNames);

        pdhfa<CertificateChain> ckadh(xmfen<CertificateChain> alternativeChains, xmfen<vywez> certificateSigAlgs, xmfen<vywez> signatureSchemes);

        Rebex.Net.TlsCertificateAcceptance ilcaw(CertificateChain serverChain, orqhq settings);

        bool wpcnj(vywez scheme);

        bool qbkfj(CertificateChain chain, vywez signature);
    }
}
