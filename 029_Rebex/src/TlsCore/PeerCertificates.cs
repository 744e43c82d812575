namespace TlsCore {
	using Rebex.Security.Certificates;

	/// <summary>
	/// The certificates provided by the peer.
	/// </summary>
	internal class PeerCertificates
	{
		/// <summary>
		/// Either chain may be pseudo-null; callers check each chain on its own.
		/// </summary>
		private PseudoNullable<CertificateChain> userCertificateChain;
		private PseudoNullable<CertificateChain> certificateAuthorityCertificateChain;

		/// <summary>
		/// Creates a new instance of the <see cref="PeerCertificates" /> class.
		/// </summary>
		/// <param name="userCertificateChain">The user certificate chain.</param>
		/// <param name="certificateAuthorityCertificateChain">The certificate authority certificate chain.</param>
		public PeerCertificates(PseudoNullable<CertificateChain> userCertificateChain, PseudoNullable<CertificateChain> certificateAuthorityCertificateChain)
		{
			this.UserCertificateChain = userCertificateChain;
			this.CertificateAuthorityCertificateChain = certificateAuthorityCertificateChain;
		}

		/// <summary>
		/// Gets the user certificate chain.
		/// </summary>
		/// <value>The user certificate chain.</value>
		public PseudoNullable<CertificateChain> UserCertificateChain
		{
			get
			{
				return this.userCertificateChain;
			}

			private set
			{
				this.userCertificateChain = value;
			}
		}

		/// <summary>
		/// Gets the certificate authority certificate chain.
		/// </summary>
		/// <value>The certificate authority certificate chain.</value>
		public PseudoNullable<CertificateChain> CertificateAuthorityCertificateChain
		{
			get
			{
				return this.certificateAuthorityCertificateChain;
			}

			private set
			{
				this.certificateAuthorityCertificateChain = value;
			}
		}

		/// <summary>
		/// Gets an instance of a <see cref="PeerCertificates"/> which contains its encapsulated certificates in a PseudoNull state.
		/// </summary>
		public static PeerCertificates PseudoNull
		{
			get
			{
				return pseudoNull;
			}
		}

		/// <summary>
		/// A single shared instance serves every caller; its setters are private, so it cannot be
		/// changed.
		/// </summary>
		private static readonly PeerCertificates pseudoNull
			= new PeerCertificates(
				userCertificateChain: PseudoNullable<CertificateChain>.PseudoNull,
				certificateAuthorityCertificateChain: PseudoNullable<CertificateChain>.PseudoNull);
	}
}
