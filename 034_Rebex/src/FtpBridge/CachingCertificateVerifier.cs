/*
 * Decides whether to accept a TLS server certificate and remembers the leaf certificate of the
 * last accepted one, so that a later check of the same leaf certificate is accepted at once.
 * Otherwise it asks, in order, the accept-all setting, then the validator's own
 * ValidateCertificate when it is trusted, then the supplied verifier or, if none, the one in the
 * TLS settings.
 */
using System;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace FtpBridge
{
	internal class CachingCertificateVerifier : ICertificateVerifier
	{
		private readonly ICertificateValidator _ftpServer;
		private readonly ICertificateVerifier _originalVerifier;
		
		private string _cachedCertificateChainHex;

		public CachingCertificateVerifier(ICertificateValidator ftp, ICertificateVerifier originalVerifier)
		{
			_ftpServer = ftp;
			_originalVerifier = originalVerifier;
		}

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
            // The cache key is the dash-separated hex text of the leaf certificate's raw bytes
            // only (bytes 0x30 0x82 give "30-82"), so the rest of the chain takes no part in the
            // match.
            string certificateChainHex = BitConverter.ToString(certificateChain.LeafCertificate.GetRawCertData());
            if (_cachedCertificateChainHex != null && _cachedCertificateChainHex == certificateChainHex)
				return TlsCertificateAcceptance.Accept;

			// Null means undecided, and ValidateCertificate may leave the result unset, which
			// sends control to the fallback verifiers.
			TlsCertificateAcceptance? res = null;

			if (_ftpServer.TlsSettings.SslAcceptAllCertificates)
				res = TlsCertificateAcceptance.Accept;
			else if (_ftpServer.IsTrusted)
			{
				ValidationArgs args = new ValidationArgs(socket, commonName, certificateChain);
                _ftpServer.ValidateCertificate(args);
				res = args.Result;
			}

			// if nothing has been decided by here, use the original verifier
			if (res == null)
			{
				if (_originalVerifier != null)
					res = _originalVerifier.Verify(socket, commonName, certificateChain);
				else
					res = _ftpServer.TlsSettings.SslServerCertificateVerifier.Verify(socket, commonName, certificateChain);
			}

			// Only an accepted certificate replaces the cached key, and a rejection leaves the
			// earlier key in place.
			if (res == TlsCertificateAcceptance.Accept)
			{
                _cachedCertificateChainHex = certificateChainHex;
			}

			return res.Value;
		}

		private class ValidationArgs : SslCertificateValidationEventArgs
		{
			/// <summary>
			/// Exposes the base Result read-only as a nullable value, so Verify can tell "no
			/// decision" apart from a decision.
			/// </summary>
			public new TlsCertificateAcceptance? Result
			{
				get { return base.Result; }
			}

			public ValidationArgs(TlsSocket socket, string commonName, CertificateChain certificateChain)
				: base(socket, commonName, certificateChain)
			{
			}
		}
	}
}
