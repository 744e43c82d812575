using Rebex.Security.Certificates;
using System;
namespace Rebex.Net {
	/// <summary>
	/// Implementation of the <b>ICertificateVerifier</b> interface,
	/// which wraps a <see cref="T:Rebex.Net.TlsSocket">TlsSocket</see> certificate validation
	/// event and the configured certificate verifier.
	/// </summary>
	internal class HTN : ICertificateVerifier {
		/// <summary>
		/// Exposes the handler's result, which stays null when the handler makes no decision.
		/// </summary>
		private class ValidationEventArgs : SslCertificateValidationEventArgs {
			public System.Nullable<TlsCertificateAcceptance> HandlerResult {
				get {
					return base.Result;
				}
			}

			public ValidationEventArgs(TlsSocket socket, string commonName, CertificateChain certificateChain) : base(socket, commonName, certificateChain) {
			}
		}

		private readonly PR settings;

		private readonly ICertificateVerifier verifier;

		/// <summary>
		/// Hex text of the last accepted leaf certificate, used to skip checking again for the same
		/// certificate.
		/// </summary>
		private string acceptedCertificate;

		/// <summary>
		/// Creates a new instance of the <see cref="T:Rebex.Net.HTN"/> wrapper class.
		/// </summary>
		/// <param name="settings">A settings object to read the validation handler from.</param>
		/// <param name="verifier">A verifier to use when no handler decides; may be null.</param>
		public HTN(PR settings, ICertificateVerifier verifier) {
			this.settings = settings;
			this.verifier = verifier;
		}

		/// <summary>
		/// Verifies the certificate.
		/// </summary>
		/// <param name="socket">The socket.</param>
		/// <param name="commonName">The server common name.</param>
		/// <param name="certificateChain">The certificate chain.</param>
		/// <returns>A value indicating whether the certificate is acceptable or not.</returns>
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) {
			// Compared as text so the same raw bytes match on later calls; for example bytes 0A FF
			// become "0A-FF".
			string certificateData = System.BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());
			if (this.acceptedCertificate != null) {
				if (this.acceptedCertificate == certificateData) {
					return TlsCertificateAcceptance.Accept;
				}
			}
			System.Nullable<TlsCertificateAcceptance> nullable = default(System.Nullable<TlsCertificateAcceptance>);
			// Accept-all takes precedence and the handler is not raised.
			if (this.settings.SR.SslAcceptAllCertificates) {
				nullable = TlsCertificateAcceptance.Accept;
			} else {
				// The handler is raised only when the settings report one; it may leave the result
				// unset.
				if (this.settings.GR) {
					HTN.ValidationEventArgs eventArgs = new HTN.ValidationEventArgs(socket, commonName, certificateChain);
					this.settings.DR(eventArgs);
					nullable = eventArgs.HandlerResult;
				}
			}
			// With no decision so far, the given verifier is used, or else the one from the
			// settings.
			if (!nullable.HasValue) {
				if (this.verifier != null) {
					nullable = new System.Nullable<TlsCertificateAcceptance>(this.verifier.Verify(socket, commonName, certificateChain));
				} else {
					nullable = new System.Nullable<TlsCertificateAcceptance>(this.settings.SR.SslServerCertificateVerifier.Verify(socket, commonName, certificateChain));
				}
			}
			// Only an accepted result is remembered; a rejection does not clear an earlier
			// acceptance.
			if (nullable.Value == TlsCertificateAcceptance.Accept) {
				this.acceptedCertificate = certificateData;
			}
			return nullable.Value;
		}
	}
}
