/*
 * Lets callers check for and raise a certificate validation handler, with settings.
 */
namespace Rebex.Net
{
	internal interface IValidatingCertificateEvent
	{
		bool HasValidatingCertificate { get; }
		void CallValidatingCertificateEvent(SslCertificateValidationEventArgs e);
		SslSettings Settings { get; }
	}
}
