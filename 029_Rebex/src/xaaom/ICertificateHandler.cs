/*
 * Certificate operations for a handshake: encode chains to lgvlu entries and decode them back,
 * sign and verify data by signature scheme and connection side, find or select a local chain, and
 * validate a peer chain against an rktys session.
 */
using System;
using System.Collections.Generic;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

using xaaom;

namespace xaaom
{
	internal interface ICertificateHandler : IDisposable
	{
		pwmph<lgvlu> EncodeChain(CertificateChain chain, CertificateType type);

		/// <summary>
		/// Overload without a CertificateType; the other overload lets the caller choose the
		/// certificate format.
		/// </summary>
		pwmph<lgvlu> EncodeChain(CertificateChain chain);

		wkqfo Sign(Certificate certificate, IEnumerable<SignatureScheme> signatureSchemes, pwmph<byte> data, ConnectionSide side);

		dqdmk<CertificateChain> DecodeChain(pwmph<lgvlu> entries);

		/// <summary>
		/// The side argument lets signing and verification differ between client and server.
		/// </summary>
		bool VerifySignature(Certificate certificate, pwmph<byte> data, SignatureScheme signatureScheme, pwmph<byte> signature, ConnectionSide side);

		dqdmk<CertificateChain> FindCertificate(pwmph<DistinguishedName> issuers);

		/// <summary>
		/// Chooses among candidate chains using two separate scheme lists, one for signatures and
		/// one for certificates.
		/// </summary>
		dqdmk<CertificateChain> SelectCertificate(pwmph<CertificateChain> candidates, pwmph<SignatureScheme> signatureSchemes, pwmph<SignatureScheme> certificateSchemes);

		TlsCertificateAcceptance ValidateChain(CertificateChain chain, rktys session);
		bool IsSignatureSchemeSupported(SignatureScheme signatureScheme);
		bool IsSignatureSchemeSupported(CertificateChain chain, SignatureScheme signatureScheme);
	}
}
