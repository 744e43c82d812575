/*
 * Disposable certificate service for TLS. It extracts key pairs from a chain, signs and verifies
 * data under signature schemes, selects a chain by public keys, issuer names or scheme lists,
 * validates a chain for a certificate type, and checks whether a scheme is supported in general or
 * by a specific chain.
 */
using System;
using System.Collections.Generic;

using Rebex.Net;
using Rebex.Security.Certificates;

namespace lagni
{
	internal interface uqrck : IDisposable
	{
		/// <summary>
		/// This overload filters by preferred signature schemes, while getAllKeyPairs takes only
		/// the chain.
		/// </summary>
		lqewi<sapyk> getKeyPairs(CertificateChain chain, aqtzd preferredVariantSignatureSchemes);

		lqewi<sapyk> getAllKeyPairs(CertificateChain chain);

		yvwlq sign(Certificate clientCertificate, IEnumerable<bptod> serverSchemes, lqewi<byte> context, pjaqz ectAlgorithmSupport);

		ctiwg<CertificateChain> SelectClientCertificateChain(lqewi<sapyk> certificatePublicKeys);

		bool verifySignature(Certificate certificate, lqewi<byte> context, bptod signatureScheme, lqewi<byte> signatureValue, pjaqz ectAlgorithmSupport);

		ctiwg<CertificateChain> selectChainByIssuers(lqewi<DistinguishedName> remoteIssuers);

		/// <summary>
		/// The remote and local scheme lists are separate parameters, so swapping the arguments
		/// swaps which side's schemes are treated as ours.
		/// </summary>
		ctiwg<CertificateChain> selectChain(lqewi<CertificateChain> validChainsSentByServer, lqewi<bptod> remoteSchemes, lqewi<bptod> ourSchemes);

		TlsCertificateAcceptance validateChain(CertificateChain chain, lpjer certificateType);

		bool isSchemeSupported(bptod sigScheme);

		bool isSchemeSupportedByChain(CertificateChain chain, bptod signatureScheme);


	}
}
