/*
 * Decides whether a peer's certificate chain is accepted and remembers the hash of the last
 * accepted leaf, so a later chain with the same leaf is accepted at once. It tries
 * AcceptAllCertificates first, then the owner's validating event handlers, and finally a verifier.
 * The default verifier is replaced by VerifyDefault in standard or extended mode, depending on the
 * context.
 */
using System;

namespace Rebex.Net.Security
{
	/// <summary>
	/// Intercepts certificate verification.
	/// Raises the validation event, falls back to the configured verifier and remembers the last accepted certificate.
	/// </summary>
	internal class CertificateVerifierProxy : ICertificateVerifier
	{
		readonly SecureTransportOwner m_owner;
		readonly ICertificateVerifier m_next;
		string m_acceptedCertificateHash;

		public CertificateVerifierProxy(SecureTransportOwner owner, ICertificateVerifier next)
		{
			m_owner = owner;
			m_next = next;
		}

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			// The cache key is the leaf certificate's hash rendered as hyphen-separated hex text.
			string hash = BitConverter.ToString(certificateChain.LeafCertificate.GetCertHash());
			if (m_acceptedCertificateHash != null && m_acceptedCertificateHash == hash)
			{
				return TlsCertificateAcceptance.Accept;
			}

			TlsCertificateAcceptance? result = null;
			SecureTransportContext context = m_owner.Context;
			CertificateValidationOptions options = context.ValidationOptions;
			// A client with no expected name checks against a placeholder. A common-name mismatch
			// against that placeholder is later reported as Other rather than as a mismatch.
			if (commonName == null && socket.Entity == TlsConnectionEnd.Client)
			{
				commonName = "<unknown>";
			}

			TlsCertificateAcceptance acceptance;
			if (context.AcceptAllCertificates)
			{
				result = TlsCertificateAcceptance.Accept;
			}
			else if (m_owner.HasValidatingCertificateHandlers)
			{
				ValidatingEventArgs args = new ValidatingEventArgs(socket, commonName, certificateChain, options);
				m_owner.OnValidatingCertificate(args);
				// A handler that leaves Result null does not decide the outcome, and the verifier
				// below is consulted instead.
				result = args.Result;
			}

			if (result.HasValue)
			{
				acceptance = result.Value;
			}
			else
			{
				// Without a wrapped verifier, the context's current verifier is read at
				// verification time rather than when the proxy was created.
				ICertificateVerifier verifier = m_next != null ? m_next : context.CertificateVerifier;
				if (verifier == CertificateVerifier.Default)
				{
					CertificateVerificationMode mode = context.UseExtendedCertificateVerification
						? CertificateVerificationMode.Extended
						: CertificateVerificationMode.Standard;
					acceptance = CertificateVerifier.VerifyDefault(socket, commonName, certificateChain, options, mode);
				}
				else
				{
					acceptance = verifier.Verify(socket, commonName, certificateChain);
				}
			}

			if (acceptance == TlsCertificateAcceptance.Accept)
			{
				// Only acceptance updates the cache; a rejection leaves the previously accepted
				// hash in place.
				m_acceptedCertificateHash = hash;
			}
			else if (acceptance == TlsCertificateAcceptance.CommonNameMismatch && commonName == "<unknown>")
			{
				acceptance = TlsCertificateAcceptance.Other;
			}

			return acceptance;
		}

		private class ValidatingEventArgs : CertificateValidationEventArgs
		{
			public TlsCertificateAcceptance? Result
			{
				get { return m_result; }
			}

			public ValidatingEventArgs(TlsSocket socket, string commonName, CertificateChain certificateChain, CertificateValidationOptions options)
				: base(socket, commonName, certificateChain)
			{
				m_validationOptions = options;
			}
		}
	}
}
