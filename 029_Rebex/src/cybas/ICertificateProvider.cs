/*
 * Declares certificate-chain services for TLS: encoding and decoding chains, signing and verifying
 * with TLS signature schemes, finding chains by distinguished names, selecting among candidate
 * chains, and validating a chain to an acceptance result.
 */
namespace cybas;

using System;
using Rebex.Security.Certificates;
using System.Collections.Generic;

internal interface ICertificateProvider : IDisposable
{
    opxuh<nkiod> EncodeChain(CertificateChain p0, kxsnt p1);
    opxuh<nkiod> EncodeChain(CertificateChain p0);
    vctia Sign(Certificate p0, IEnumerable<TlsSignatureScheme> p1, opxuh<byte> p2, aneil p3);
    iafvd<CertificateChain> DecodeChain(opxuh<nkiod> p0);
    bool Verify(Certificate p0, opxuh<byte> p1, TlsSignatureScheme p2, opxuh<byte> p3, aneil p4);
    iafvd<CertificateChain> FindChains(opxuh<DistinguishedName> p0);
    iafvd<CertificateChain> SelectChains(opxuh<CertificateChain> p0, opxuh<TlsSignatureScheme> p1, opxuh<TlsSignatureScheme> p2);
    Rebex.Net.TlsCertificateAcceptance ValidateChain(CertificateChain p0, wdjhd p1);
    /// <summary>
    /// IsSchemeSupported checks a scheme on its own, while SupportsScheme checks it against one
    /// chain.
    /// </summary>
    bool IsSchemeSupported(TlsSignatureScheme p0);
    bool SupportsScheme(CertificateChain p0, TlsSignatureScheme p1);
}
