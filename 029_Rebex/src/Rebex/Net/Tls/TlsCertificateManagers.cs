/*
 * Provides ready-made certificate managers that supply the local certificate chain when the peer
 * asks for one: a fixed chain, no chain at all, or a chain built from the first suitable
 * certificate in the My store. The FromChain and FromCertificate factories check their input up
 * front. A chain whose first certificate lacks a private key is therefore rejected when the
 * manager is created, not during a handshake.
 */
using System;
using CertificateStoreName = global::Rebex.Security.Certificates.CertificateStoreName;

namespace Rebex.Net.Tls
{
	/// <summary>
	/// Implementations of the <see cref="TlsCertificateManager"/> interface.
	/// </summary>
	public abstract class TlsCertificateManagers
	{
		/// <summary>
		/// Private constructor; the class only exposes static factories and instances.
		/// </summary>
		private TlsCertificateManagers()
		{
		}

		/// <summary>
		/// Creates a certificate manager that always provides the specified chain.
		/// </summary>
		public static TlsCertificateManager FromChain(TlsChain chain)
		{
			if (chain == null)
				throw new ArgumentNullException(nameof(chain));

			if (chain.Count == 0)
				throw new ArgumentException("", nameof(chain));

			// Only the first certificate must carry a private key; the rest of the chain may be
			// plain certificates.
			if (!chain[0].HasPrivateKey())
				throw new ArgumentException("", nameof(chain));

			return new FixedCertificateManager(chain);
		}

		/// <summary>
		/// Creates a certificate manager that always provides a chain built from the specified certificate.
		/// </summary>
		public static TlsCertificateManager FromCertificate(Certificate certificate, TlsChainOptions options)
		{
			if (certificate == null)
				throw new ArgumentNullException(nameof(certificate));

			return FromChain(TlsChain.BuildFrom(certificate, options));
		}

		/// <summary>
		/// Creates a certificate manager that always provides a chain built from the specified certificate.
		/// </summary>
		public static TlsCertificateManager FromCertificate(Certificate certificate)
		{
			if (certificate == null)
				throw new ArgumentNullException(nameof(certificate));

			return FromChain(TlsChain.BuildFrom(certificate));
		}

		/// <summary>
		/// Empty certificate manager. It does not provide any certificate.
		/// </summary>
		public static readonly TlsCertificateManager Empty = new EmptyCertificateManager();

		/// <summary>
		/// Certificate manager that searches the certificate store for a suitable certificate.
		/// </summary>
		public static readonly TlsCertificateManager StoreSearch = new StoreSearchCertificateManager();


		class EmptyCertificateManager : TlsCertificateManager
		{
			public TlsChain ChainBuildingProc(TlsContext context, DistinguishedName[] issuers)
			{
				return null;
			}
		}

		class StoreSearchCertificateManager : TlsCertificateManager
		{
			public TlsChain ChainBuildingProc(TlsContext context, DistinguishedName[] issuers)
			{
				// Candidates must be time-valid, have a private key, allow client authentication
				// and allow digital signatures.
				CertificateFindOptions options = CertificateFindOptions.IsTimeValid
					| CertificateFindOptions.HasPrivateKey
					| CertificateFindOptions.ClientAuthentication
					| CertificateFindOptions.DigitalSignatureUsage;
				CertificateStore store = new CertificateStore(CertificateStoreName.My);

				Certificate[] certificates;
				// When the server named acceptable issuers, only certificates from them are
				// searched; a null or empty list means any issuer.
				if (issuers != null && issuers.Length != 0)
					certificates = store.FindCertificates(issuers, options);
				else
					certificates = store.FindCertificates(options);

				if (certificates.Length == 0)
					return null;

				// The first match wins; no ranking is applied among several candidates.
				return TlsChain.BuildFrom(certificates[0]);
			}
		}

		class FixedCertificateManager : TlsCertificateManager
		{
			private readonly TlsChain _chain;

			public FixedCertificateManager(TlsChain chain)
			{
				_chain = chain;
			}

			public TlsChain ChainBuildingProc(TlsContext context, DistinguishedName[] issuers)
			{
				// The same chain object is returned for every request, whatever issuers were asked
				// for.
				return _chain;
			}
		}
	}
}
