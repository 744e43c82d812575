using System;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <documentation>
	/// Provides methods for working with <see cref="X509CertificateValidationPolicy"/>.
	/// </documentation>
	public abstract class X509CertificateValidationPolicies
	{
		private X509CertificateValidationPolicies()
		{
		}

		/// <documentation>
		/// Constructs an instance of <see cref="X509CertificateValidationPolicy"/> that always returns the provided <paramref name="chain"/>.
		/// </documentation>
		/// <param name="chain">A certificate chain that will always be returned.</param>
		/// <returns>An instance of X509CertificateValidationPolicy.</returns>
		public static X509CertificateValidationPolicy Create(X509CertificateChain chain)
		{
			// The checks run in a fixed order. A null chain throws ArgumentNullException, an empty
			// chain throws, and a first certificate without a private key throws. The returned
			// chain is stored as given, with no copy made here.
			if (chain == null)
			{
				throw new ArgumentNullException(nameof(chain));
			}

			if (chain.Count == 0)
			{
				throw new ArgumentException(StringTable.Get(41913), nameof(chain));
			}

			if (!chain[0].HasPrivateKey())
			{
				throw new ArgumentException(StringTable.Get(41877), nameof(chain));
			}

			return new SingleChainInstance(chain);
		}

		/// <documentation>
		/// Constructs an instance of <see cref="X509CertificateValidationPolicy"/> that always returns a chain built from the provided <paramref name="certificate"/>.
		/// </documentation>
		/// <param name="certificate">A certificate.</param>
		/// <param name="options">Options used to build the chain.</param>
		/// <returns>An instance of X509CertificateValidationPolicy.</returns>
		public static X509CertificateValidationPolicy Create(Certificate certificate, ChainOptions options)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(StringTable.Get(32621));
			}

			// The built chain still goes through the checks above, so a certificate without a
			// private key is rejected there.
			return Create(X509CertificateChain.BuildFrom(certificate, options));
		}

		/// <documentation>
		/// Constructs an instance of <see cref="X509CertificateValidationPolicy"/> that always returns a chain built from the provided <paramref name="certificate"/>.
		/// </documentation>
		/// <param name="certificate">A certificate.</param>
		/// <returns>An instance of X509CertificateValidationPolicy.</returns>
		public static X509CertificateValidationPolicy Create(Certificate certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(StringTable.Get(32621));
			}

			return Create(X509CertificateChain.BuildFrom(certificate));
		}

		/// <documentation>
		/// A <see cref="X509CertificateValidationPolicy"/> that never returns a certificate.
		/// </documentation>
		/// <threadsafety static="true" instance="true" />
		public static readonly X509CertificateValidationPolicy Empty = new EmptyPolicy();

		/// <documentation>
		/// A <see cref="X509CertificateValidationPolicy"/> that returns the first suitable certificate found in the personal certificate store.
		/// </documentation>
		/// <threadsafety static="true" instance="true" />
		public static readonly X509CertificateValidationPolicy StoreSearch = new StoreSearchPolicy();

		private class EmptyPolicy : X509CertificateValidationPolicy
		{
			public X509CertificateChain GetCertificateChain(TlsConnection connection, DistinguishedName[] issuers) => null;
		}

		private class StoreSearchPolicy : X509CertificateValidationPolicy
		{
			/// <summary>
			/// Searches the personal store for certificates that are time-valid, have a private
			/// key, and match the listed options. When the server sent issuer names, the search is
			/// restricted to them. An empty issuer list searches the whole store.
			/// </summary>
			public X509CertificateChain GetCertificateChain(TlsConnection connection, DistinguishedName[] issuers)
			{
				CertificateFindOptions options = CertificateFindOptions.IsTimeValid | CertificateFindOptions.HasPrivateKey | CertificateFindOptions.ClientAuthentication | CertificateFindOptions.SmartCardLogon;
				CertificateStore store = new CertificateStore(CertificateStoreName.My);

				Certificate[] certificates;
				if (issuers != null && issuers.Length != 0)
				{
					certificates = store.FindCertificates(issuers, options);
				}
				else
				{
					certificates = store.FindCertificates(options);
				}

				// No match returns null, which means no client certificate is offered.
				if (certificates.Length == 0)
				{
					return null;
				}

				// The first match is used as found. No ranking among several matches is done here.
				return X509CertificateChain.BuildFrom(certificates[0]);
			}
		}

		private class SingleChainInstance : X509CertificateValidationPolicy
		{
			private readonly X509CertificateChain _chain;

			public SingleChainInstance(X509CertificateChain chain)
			{
				_chain = chain;
			}

			public X509CertificateChain GetCertificateChain(TlsConnection connection, DistinguishedName[] issuers) => _chain;
		}
	}
}
