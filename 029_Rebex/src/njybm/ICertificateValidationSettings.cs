/*
 * Exposes SSL settings and a user validation callback; HasValidationHandler tells whether a
 * callback is attached.
 */
using Rebex.Net;

namespace njybm {
	internal interface ICertificateValidationSettings {
		bool HasValidationHandler {
			get;
		}
		void OnValidatingCertificate(Rebex.Net.SslCertificateValidationEventArgs e);
		Rebex.Net.SslSettings Settings {
			get;
		}
	}
}
