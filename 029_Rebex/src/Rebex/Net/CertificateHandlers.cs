using System;
using CertificateStoreName = global::Rebex.Security.Certificates.CertificateStoreName;

namespace Rebex.Net
{
	/// <summary>
	/// A set of known certificate request handlers used to supply a client certificate.
	/// </summary>
	public abstract class CertificateHandlers
	{
		private CertificateHandlers()
		{
		}

		/// <summary>
		/// Creates a handler that always supplies the given certificate chain.
		/// </summary>
		public static ICertificateRequestHandler CreateRequestHandler(CertificateChain chain)
		{
			// Rejected up front so a bad chain fails when the handler is created, not later during
			// a handshake.
			if (chain == null)
			{
				throw new ArgumentNullException(nameof(chain));
			}

			if (chain.Count == 0)
			{
				throw new ArgumentException("Certificate chain is empty.", nameof(chain));
			}

			// Only the first certificate is checked for a private key; the remaining entries are
			// issuers and need none.
			if (!chain[0].HasPrivateKey())
			{
				throw new ArgumentException("The first certificate in the chain has no private key.", nameof(chain));
			}

			return new ChainRequestHandler(chain);
		}

		/// <summary>
		/// Creates a handler that supplies a chain built from the given certificate.
		/// </summary>
		public static ICertificateRequestHandler CreateRequestHandler(Certificate certificate, CertificateChainMode mode)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(nameof(certificate));
			}

			// Delegates so the built chain goes through the same empty and private-key checks.
			return CreateRequestHandler(CertificateChain.BuildFrom(certificate, mode));
		}

		/// <summary>
		/// Creates a handler that supplies a chain containing the given certificate.
		/// </summary>
		public static ICertificateRequestHandler CreateRequestHandler(Certificate certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(nameof(certificate));
			}

			return CreateRequestHandler(CertificateChain.CreateFrom(certificate));
		}

		/// <summary>
		/// Handler that never supplies a certificate.
		/// </summary>
		public static readonly ICertificateRequestHandler NoCertificate = new NoCertificateHandler();

		/// <summary>
		/// Handler that searches the certificate store for a suitable certificate.
		/// </summary>
		public static readonly ICertificateRequestHandler StoreSearch = new StoreSearchHandler();

		#region Private handlers

		/// <summary>
		/// Returning null from Request means no certificate is offered to the peer.
		/// </summary>
		private class NoCertificateHandler : ICertificateRequestHandler
		{
			public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
			{
				return null;
			}
		}

		private class StoreSearchHandler : ICertificateRequestHandler
		{
			public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
			{
				CertificateFindOptions options = CertificateFindOptions.IsTimeValid | CertificateFindOptions.HasPrivateKey |
					CertificateFindOptions.ClientAuthentication | CertificateFindOptions.IncludeLocalMachineStore;

				CertificateStore store = new CertificateStore(CertificateStoreName.My);

				Certificate[] certificates;
				// A null or empty issuer list means any issuer is acceptable, so the search is not
				// filtered by issuer.
				if (issuers != null && issuers.Length != 0)
				{
					certificates = store.FindCertificates(issuers, options);
				}
				else
				{
					certificates = store.FindCertificates(options);
				}

				// No match yields null, the same as offering no certificate.
				if (certificates.Length == 0)
				{
					return null;
				}

				// The first match wins; the order of FindCertificates decides which certificate is
				// sent.
				return CertificateChain.CreateFrom(certificates[0]);
			}
		}

		/// <summary>
		/// Returns the same chain instance on every request, whatever issuers the peer lists.
		/// </summary>
		private class ChainRequestHandler : ICertificateRequestHandler
		{
			private readonly CertificateChain chain;

			public ChainRequestHandler(CertificateChain chain)
			{
				this.chain = chain;
			}

			public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
			{
				return chain;
			}
		}

		#endregion
	}
}
