/*
 * Decides whether a peer's certificate chain is accepted. A repeat of the last accepted leaf is
 * accepted at once; otherwise the accept-all setting is checked, then the owner's validating
 * event, and finally a verifier from the constructor or the settings. Each instance remembers its
 * last accepted leaf, and a name mismatch with no known server name is reported as an unknown
 * server name.
 */
using System;
using Rebex.Security.Certificates;
using ValidationOptions = global::Rebex.Internal.ValidationOptions;
using Options = global::Codes.Options;

namespace Rebex.Net
{
	internal class EventCertificateVerifier : ICertificateVerifier
	{
		private readonly IValidatingCertificateEvent _owner;
		private readonly ICertificateVerifier _originalVerifier;
		private string _lastAcceptedCert;

		public EventCertificateVerifier(IValidatingCertificateEvent owner, ICertificateVerifier originalVerifier)
		{
			_owner = owner;
			_originalVerifier = originalVerifier;
		}

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			// The leaf's raw certificate bytes, as hyphen-separated hex, identify the certificate
			// for the repeat check.
			var cert = BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());

			if (_lastAcceptedCert != null && _lastAcceptedCert == cert)
			{
				return TlsCertificateAcceptance.Accept;
			}

			TlsCertificateAcceptance? result = null;
			var settings = _owner.Settings;

			var validationOptions = settings.SslServerCertificateValidationOptions;

			// A client with no name to check uses a placeholder, so a later name mismatch can be
			// reported as an unknown server name.
			if (commonName == null && socket.Entity == TlsConnectionEnd.Client)
			{
				commonName = "<unknown>";
			}

			if (settings.SslAcceptAllCertificates)
				result = TlsCertificateAcceptance.Accept;
			else
			{
				if (_owner.HasValidatingCertificate)
				{
					var args = new VerifierEventArgs(socket, commonName, certificateChain, validationOptions);

					_owner.CallValidatingCertificateEvent(args);

					// A null Result means the handler made no decision, so the chain goes to the
					// verifier below.
					result = args.Result;
				}
			}

			TlsCertificateAcceptance acceptance;

			if (result != null)
			{
				acceptance = result.Value;
			}
			else
			{
				ICertificateVerifier verifier = _originalVerifier != null ? _originalVerifier : settings.SslServerCertificateVerifier;

				// The default verifier is called through its static overload so that the settings'
				// validation options and key-usage strictness apply.
				if (verifier == CertificateVerifier.Default)
				{
					var keyUsageCheckMode =
						settings.SslStrictKeyUsageValidation ? TlsKeyUsageCheckMode.Strict : TlsKeyUsageCheckMode.Relaxed;

					acceptance = CertificateVerifier.Verify(socket, commonName, certificateChain, validationOptions,
													  keyUsageCheckMode);
				}
				else
				{
					acceptance = verifier.Verify(socket, commonName, certificateChain);
				}
			}

			if (acceptance == TlsCertificateAcceptance.Accept)
			{
				_lastAcceptedCert = cert;
			}
			else if (acceptance == TlsCertificateAcceptance.CommonNameMismatch &&
				commonName == "<unknown>")
			{
				// Common name mismatch on client side with common name
				// not set by the user results in error indicating
				// that the server name needs to be set using Host property.
				acceptance = TlsCertificateAcceptance.UnknownServerName;
			}

			return acceptance;
		}

		private class VerifierEventArgs : SslCertificateValidationEventArgs
		{
			/// <summary>
			/// Exposes the base class's Result so the verifier can read the handler's decision.
			/// </summary>
			public TlsCertificateAcceptance? Result
			{
				get
				{
					return base.Result;
				}
			}

			public VerifierEventArgs(TlsSocket socket, string commonName, CertificateChain certificateChain, ValidationOptions options)
				: base(socket, commonName, certificateChain)
			{
				Options = options;
			}
		}
	}
}
