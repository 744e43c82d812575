/*
 * Decides whether a TLS peer certificate is accepted and remembers the last accepted leaf
 * certificate, so an identical one is accepted again without re-checking. The decision comes from
 * the first source that applies: the accept-all setting, then the validation event when
 * views.hosyi is set, then a verifier.
 */
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using System;

namespace lagni
{
	class ispmr : ICertificateVerifier
	{
		private readonly bmtuo views;
		private readonly ICertificateVerifier forwardedVerifier;
		private string changedThumbprint;

		public ispmr(bmtuo views, ICertificateVerifier forwardedVerifier)
		{
			this.views = views;
			this.forwardedVerifier = forwardedVerifier;
		}

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			// The dash-separated hex of the whole raw certificate, compared by exact match.
			var leafCertificateThumbprint = BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());
			if (changedThumbprint != null && changedThumbprint == leafCertificateThumbprint)
			{
				return TlsCertificateAcceptance.Accept;
			}

			TlsCertificateAcceptance? resultOverride = null;

			var settings = views.bhhoe;
			var validationOptions = settings.SslServerCertificateValidationOptions;

			// Only client-side sockets get the placeholder, so the mismatch remapping at the end
			// applies only to them.
			if (commonName == null && socket.Entity == TlsConnectionEnd.Client)
				commonName = "<unknown>";

			if (settings.SslAcceptAllCertificates)
			{
				resultOverride = TlsCertificateAcceptance.Accept;
			}
			else if (views.hosyi)
			{
				var args = new ValidationEventArgs(socket, commonName, certificateChain, validationOptions);
				views.pifyw(args);
				// A null override means the handler made no decision, so a verifier runs below.
				resultOverride = args.ResultOverride;
			}

			TlsCertificateAcceptance result;

			if (resultOverride != null)
			{
				result = resultOverride.Value;
			}
			else
			{
				ICertificateVerifier verifier = forwardedVerifier ?? settings.SslServerCertificateVerifier;
				// The default verifier goes through gexod so that the strict key-usage setting
				// takes effect.
				if (verifier == CertificateVerifier.Default)
				{
					bool strictUsageCheck = settings.SslStrictKeyUsageValidation;
					var verifyUsage = strictUsageCheck ? njypi.Server : njypi.Other;

					result = CertificateVerifier.gexod(socket, commonName, certificateChain, validationOptions, verifyUsage);
				}
				else
				{
					result = verifier.Verify(socket, commonName, certificateChain);
				}
			}

			// Only acceptance updates the remembered thumbprint. A rejection keeps the earlier
			// one.
			if (result == TlsCertificateAcceptance.Accept)
			{
				//Remember the certificate
				changedThumbprint = leafCertificateThumbprint;
			}
			else if (result == TlsCertificateAcceptance.CommonNameMismatch
					 && commonName == "<unknown>")
			{
				// if commonName was not set, return UnknownServerName rather than CommonNameMismatch
				result = TlsCertificateAcceptance.UnknownServerName;
			}

			return result;
		}

		private class ValidationEventArgs : SslCertificateValidationEventArgs
		{
			/// <summary>
			/// The base Result is exposed as nullable so Verify can tell a missing decision from a
			/// made one.
			/// </summary>
			public TlsCertificateAcceptance? ResultOverride => Result;

			public ValidationEventArgs(TlsSocket socket, string commonName, CertificateChain certificateChain, ValidationOptions options) : base(socket, commonName, certificateChain)
			{
				Options = options;
			}
		}
	}
}
