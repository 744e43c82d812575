/*
 * Lets certificate validation check for a handler, raise its event and read settings.
 */
namespace ccwsx
{
	using Rebex.Net;

	internal interface ICertificateValidationHost
	{
		bool HasValidationHandler { get; }
		void OnValidatingCertificate(SslCertificateValidationEventArgs e);
		SslSettings Settings { get; }
	}
}
