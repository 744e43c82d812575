/*
 * Bundles SSL settings with a certificate validation hook and a flag about a validation handler.
 */
using Rebex.Net;

namespace gnyis;

interface ICertificateValidationOptions
{
	bool HasValidationHandler { get; }
	void OnValidatingCertificate(SslCertificateValidationEventArgs e);
	SslSettings Settings { get; }
}
