/*
 * Exposes a certificate-validation switch, a validation callback taking event args, and SSL
 * settings.
 */
using Rebex.Net;

namespace Pop3Internal
{
	internal interface ICertificateHandler
	{
		bool ValidateCertificates
		{
			get;
		}

		void ValidateCertificate(SslCertificateValidationEventArgs e);

		SslSettings SslOptions
		{
			get;
		}
	}
}
