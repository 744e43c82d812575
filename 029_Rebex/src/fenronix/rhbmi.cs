/*
 * Certificate services: converting chains to and from hsdar lists, signing and verifying data with
 * a TlsSignatureScheme for a kyrnp peer type, finding chains by distinguished names or by accepted
 * signature schemes, deciding acceptance of a server chain, and checking whether a scheme is
 * supported alone or with a chain.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Certificates;

namespace fenronix
{
    internal interface rhbmi : IDisposable
    {
        xmfen<hsdar> mippb(CertificateChain chain, mldqe flags);

        xmfen<hsdar> uarsd(CertificateChain chain);

        uzhgg rkola(Certificate forCert, IEnumerable<TlsSignatureScheme> signatureSchemes, xmfen<byte> dataToSign, kyrnp peerType);

        pdhfa<CertificateChain> pfmgp(xmfen<hsdar> certificates);

        bool yizgv(Certificate certificate, xmfen<byte> signedContent, TlsSignatureScheme signatureScheme, xmfen<byte> signature, kyrnp peerType);

        pdhfa<CertificateChain> nqehq(xmfen<DistinguishedName> distinguishedNames);

        pdhfa<CertificateChain> ckadh(xmfen<CertificateChain> alternativeChains, xmfen<TlsSignatureScheme> certificateSigAlgs, xmfen<TlsSignatureScheme> signatureSchemes);

        Rebex.Net.TlsCertificateAcceptance ilcaw(CertificateChain serverChain, orqhq settings);

        bool wpcnj(TlsSignatureScheme scheme);

        bool qbkfj(CertificateChain chain, TlsSignatureScheme signature);
    }
}
