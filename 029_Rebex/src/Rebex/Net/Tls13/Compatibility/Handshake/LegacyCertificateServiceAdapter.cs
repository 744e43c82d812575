/*
 * Implements the TLS 1.3 CertificateService on top of a TlsSocket and its TlsParameters. Client
 * certificate requests go to CertificateRequestHandler, and verification goes to
 * CertificateVerifier. Chain export mode and acceptable authorities are read from the parameters.
 * Server certificate choice filters the offered chains by signature scheme, then tries three
 * passes of decreasing strictness.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security.Certificates;
using Rebex.Utils;
using Rebex.Utils.Functional;
namespace Rebex.Net.Tls13.Compatibility.Handshake
{
	internal class LegacyCertificateServiceAdapter : CertificateService
	{
		private readonly TlsSocket _socket;

		private readonly TlsParameters _parameters;

		public LegacyCertificateServiceAdapter(TlsSocket socket, TlsParameters parameters)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			_socket = socket;
			_parameters = parameters;
		}

		public override Optional<CertificateChain> GetClientCertificate(ArrayView<DistinguishedName> distinguishedNames)
		{
			CertificateChain certificateChain = _parameters.CertificateRequestHandler.Request(_socket, distinguishedNames.AsArray());
			// A null chain, or one without a leaf certificate, counts as no certificate.
			if (certificateChain != null && certificateChain.LeafCertificate != null)
			{
				return certificateChain;
			}
			return Optional<CertificateChain>.None;
		}

		public override ArrayView<CertificateEntry> CreateCertificateList(CertificateChain chain)
		{
			return CreateCertificateList(chain, _parameters.ChainExportMode);
		}

		
		public override Optional<CertificateChain> GetServerCertificate(ArrayView<CertificateChain> availableCertificates, ArrayView<SignatureScheme> allowedSignatureSchemes, ArrayView<SignatureScheme> allowedKeySchemes)
		{
			// CheckServerCertificates runs over all offered chains before any filtering.
			_parameters.CheckServerCertificates(availableCertificates.AsArray());
			// Candidates are non-null chains with a leaf whose possible signature schemes include
			// at least one allowed scheme. Their original order is kept, so an earlier chain wins
			// within each pass.
			CertificateChain[] array = availableCertificates.Where((CertificateChain chain) => chain != null && chain.LeafCertificate != null && GetPossibleSignatureSchemes(chain.LeafCertificate, false).Intersect(allowedSignatureSchemes).Any()).ToArray();
			if (array.Length == 0)
			{
				return Optional<CertificateChain>.None;
			}
			CertificateChain[] array2 = array;
			// First pass: every certificate in the chain must be signed with an allowed key
			// scheme, and root certificates pass automatically.
			foreach (CertificateChain chain2 in array2)
			{
				bool flag = true;
				for (int j = 0; flag && j < chain2.Count; j++)
				{
					if (!IsAllowedCertificate(chain2, j, allowedKeySchemes))
					{
						flag = false;
					}
				}
				if (flag)
				{
					return chain2;
				}
			}
			array2 = array;
			// Second pass: only the leaf certificate's signature is checked against the allowed
			// key schemes.
			foreach (CertificateChain chain3 in array2)
			{
				if (IsAllowedCertificate(chain3, 0, allowedKeySchemes))
				{
					return chain3;
				}
			}
			array2 = array;
			// Last pass: the leaf signature scheme need only be nonzero and not a SHA-1 scheme.
			foreach (CertificateChain chain4 in array2)
			{
				SignatureScheme certificateSignatureScheme = GetCertificateSignatureScheme(chain4, 0);
				if (certificateSignatureScheme != 0 && !IsSha1Scheme(certificateSignatureScheme))
				{
					return chain4;
				}
			}
			return Optional<CertificateChain>.None;
		}

		
		/// <summary>
		/// A root certificate is accepted without checking its signature. When the signature scheme
		/// comes back as zero, the certificate is rejected.
		/// </summary>
		private static bool IsAllowedCertificate(CertificateChain chain, int index, ArrayView<SignatureScheme> certSchemes)
		{
			if (chain[index].IsRoot)
			{
				return true;
			}
			SignatureScheme certificateSignatureScheme = GetCertificateSignatureScheme(chain, index);
			if (certificateSignatureScheme != 0)
			{
				return certSchemes.Contains(certificateSignatureScheme);
			}
			return false;
		}

		public override TlsCertificateAcceptance VerifyCertificate(CertificateChain certificateChain, ServerName commonName)
		{
			ThrowIfDisposed();
			// An invalid server name reaches the verifier as null.
			string commonName2 = (commonName.IsValid ? (string)commonName : null);
			return _parameters.CertificateVerifier.Verify(_socket, commonName2, certificateChain);
		}

		public override ArrayView<DistinguishedName> GetAllowedAuthoritiesFor(ServerName serverName)
		{
			ThrowIfDisposed();
			return _parameters.GetAcceptableAuthorities();
		}
	}
}
