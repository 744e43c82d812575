using System;
using Rebex.Security.Certificates;
using ValidationOptions = global::Rebex.Internal.ValidationOptions;
using Options = global::Codes.Options;

namespace Rebex.Net.Ssl.Internal
{
	/// <summary> Handles polymorphic certificate verification </summary>
	internal class TlsCertificateVerifierAdapter : ICertificateVerifier
	{
		private readonly TlsSettings Settings;
		private readonly ICertificateVerifier mCustomVerifier;
		/// <summary>
		/// Key of the last accepted certificate: common name, a newline, then the hex dump of the
		/// leaf's raw data. Written without locking; a lost update only costs a full verification.
		/// </summary>
		private string mLastValidCertificate = null;

		/// <summary> C-tor </summary>
		public TlsCertificateVerifierAdapter(TlsSettings ssl, ICertificateVerifier customVerifier)
		{
			Settings = ssl;
			mCustomVerifier = customVerifier;
		}

		/// <summary> Exposes the validation result of the certificate-validation event </summary>
		private class CertificateValidationEventArgs : SslCertificateValidationEventArgs
		{
			public TlsCertificateAcceptance? Acceptance => Result;

			public CertificateValidationEventArgs(
				TlsSocket socket, string commonName, CertificateChain certificateChain,
				ValidationOptions options) : base(socket, commonName, certificateChain)
			{
				Options = options;
			}
		}
		
		/// <summary> Verifies the remote certificate for the specified context and does it fast </summary>
		public TlsCertificateAcceptance Verify(
			TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			// A client verifying a server with no name gets a placeholder so the checks can still
			// run; servers keep null.
			if (commonName == null && socket.Entity == TlsConnectionEnd.Client)
			{
				commonName = "<unknown>"; // spec says "SHOULD match", but it is too wild out there...
			}

			// the last accepted certificate is accepted again for the same common name
			var certificate = (commonName ?? string.Empty) + "\n" +
				BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());
			var lastValidCertificate = mLastValidCertificate;
			if (lastValidCertificate != null && string.Equals(lastValidCertificate, certificate, StringComparison.Ordinal))
				return TlsCertificateAcceptance.Accept;
			
			TlsCertificateAcceptance? certAcceptance = null;
			var ssl = Settings.Ssl;
			var options = ssl.SslServerCertificateValidationOptions;

			// Accept-all wins over both the event and the verifiers.
			if (ssl.SslAcceptAllCertificates)
			{
				certAcceptance = TlsCertificateAcceptance.Accept;
			}
			else if (Settings.CertValidationEventSet)
			{
				var ea = new CertificateValidationEventArgs(socket, 
					commonName, certificateChain, options);
				Settings.NotifyCertValidation(ea);
				// Null when the handler set no result, which falls through to the verifiers below.
				certAcceptance = ea.Acceptance;
			}

			// if the user didn't override acceptance in some known ways, fallback to cert verifier (if specified), or
			// to default verifier
			if (certAcceptance == null)
			{
				// override cert verify with the passed one
				var certVerifier = mCustomVerifier ?? ssl.SslServerCertificateVerifier;
				// Reference comparison: only the shared default instance takes the internal path
				// that honours the validation options and strict key usage setting.
				if (certVerifier == CertificateVerifier.Default)
				{
					X509CertificateType type =
						ssl.SslStrictKeyUsageValidation ? X509CertificateType.Strict : X509CertificateType.Standard;
					certAcceptance = CertificateVerifier.VerifyInternal(
						socket, commonName, certificateChain, options, type);
				}
				else
				{
					certAcceptance = certVerifier.Verify(socket, commonName, certificateChain);
				}
			}

			if (certAcceptance == TlsCertificateAcceptance.Accept)
			{
				mLastValidCertificate = certificate;
			}
			else if (certAcceptance == TlsCertificateAcceptance.CommonNameMismatch && commonName == "<unknown>")
			{
				// issue the error message that tells about the common cause
				certAcceptance = TlsCertificateAcceptance.UnknownServerName;
			}
			
			return certAcceptance.Value;
		}
	}
}
