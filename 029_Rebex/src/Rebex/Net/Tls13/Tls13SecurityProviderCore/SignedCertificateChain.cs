using Rebex.Security.Certificates;

namespace Rebex.Net.Tls13.Tls13SecurityProviderCore
{
	/// <summary>
	/// Represents a certificate chain of either the client or server.
	/// </summary>
	internal class SignedCertificateChain
	{
		private ugmod<CertificateChain> added;

		private ugmod<CertificateChain> removed;
        
		/// <summary>
		/// Initializes a new instance of the <see cref="SignedCertificateChain"/> class.
		/// </summary>
		/// <param name="addedInChain">Added certificates.</param>
		/// <param name="removedInChain">Removed certificates.</param>
		public SignedCertificateChain(ugmod<CertificateChain> addedInChain, ugmod<CertificateChain> removedInChain)
		{
			AddedInChain = addedInChain;
			RemovedInChain = removedInChain;
		}

		/// <summary>
		/// Gets the added certificates in chain.
		/// </summary>
		public ugmod<CertificateChain> AddedInChain
		{
			get { return added; }
			private set
			{
				added = value;
			}
		}

		/// <summary>
		/// Gets the removed certificates in chain.
		/// </summary>
		public ugmod<CertificateChain> RemovedInChain
		{
			get { return removed; }
			private set
			{
				removed = value;
			}
		}

		/// <summary>
		/// Gets an empty instance, without chain.
		/// </summary>
		public static SignedCertificateChain Empty
		{
			get { return EmptyInstance; }
		}

		/// <summary>
		/// A single shared instance with both chains empty. Its setters are private, so it cannot
		/// be changed.
		/// </summary>
		private static readonly SignedCertificateChain EmptyInstance = new SignedCertificateChain(ugmod<CertificateChain>.jjkjs, ugmod<CertificateChain>.jjkjs);
	}
}
