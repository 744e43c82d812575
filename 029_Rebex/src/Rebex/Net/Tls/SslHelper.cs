/*
 * Verifies TLS peer certificate chains and turns the outcome into acceptance codes, user messages
 * and alert descriptions. VerifyChain checks the host name, validates the chain, applies the usage
 * policy to the leaf certificate on the client side, and traces any failure. ToAcceptance maps
 * validation status flags to one acceptance code, which GetAcceptanceMessage and
 * GetAlertDescription then translate for the user and for the peer. The two public verifier
 * instances wrap this for callers that need a verifier object: one accepts everything, the other
 * defers to VerifyChain with no flags and no usage policy.
 */
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
namespace Rebex.Net.Tls
{
	using System;

	/// <summary>
	/// Provides static methods for common SSL/TLS tasks.
	/// </summary>
	public abstract class SslHelper
	{
		/// <summary>
		/// Marker for a peer name that is not known; VerifyChain treats it the same as a null name.
		/// </summary>
		internal const string UndefinedString = "<unknown>";

		/// <summary>
		/// Private constructor on an abstract class, so the type can be neither instantiated nor
		/// derived from outside; it only holds static members.
		/// </summary>
		private SslHelper()
		{
		}

		/// <summary>
		/// Returns Accept or the first failure found. A missing host name fails before the chain is
		/// validated, a chain error comes next, and a usage failure replaces the result only when
		/// the chain itself was valid.
		/// </summary>
		internal static TlsCertificateAcceptance VerifyChain(TlsContext context, string commonName, TlsChain chain,
			TlsCertificateVerificationFlags verificationFlags, TlsCertificateVerificationPolicy verifyChainPolicy)
		{
			bool isServer = context.ConnectionEnd == TlsConnectionEnd.Server;

			if (isServer)
			{
				// Servers validate client chains without any name, so whatever name was passed in
				// is dropped.
				commonName = null;
			}
			else if (commonName == null || commonName == UndefinedString) // server has not provided a name, accept only certificates without domain validation.
			{
				// Unless the caller opted out of address checks, an unknown name cannot be
				// matched, so the chain is rejected at once without being validated.
				if ((verificationFlags & TlsCertificateVerificationFlags.IgnoreAddress) == 0)
					return TlsCertificateAcceptance.CommonNameMismatch;
			}

			TlsValidationResult result = chain.Validate(commonName, verificationFlags);
			TlsCertificateAcceptance verificationResult = result.Valid
				? TlsCertificateAcceptance.Accept
				: ToAcceptance(result.Status);

			// The usage check runs only for clients, so the isServer value passed on below is
			// always false.
			if (context.ConnectionEnd == TlsConnectionEnd.Client && (verificationFlags & TlsCertificateVerificationFlags.IgnoreUsage) == 0)
			{
				Certificate certificate = chain.LeafCertificate;
				if (certificate != null && !IsUsageAllowed(certificate, isServer, verifyChainPolicy))
				{
					// An earlier chain error keeps its more specific code; the usage failure only
					// replaces an Accept.
					if (result.Valid)
						verificationResult = TlsCertificateAcceptance.UsageNotAllowed;
					// Marks the shared validation result as failed, even when a chain error had
					// already done so.
					result.SetStatus(false, 16L);
				}
			}

			if (verificationResult != TlsCertificateAcceptance.Accept)
			{
				ITracingSocket tracingSocket = context.TracingSocket;
				// Writes the summary only when a tracing socket is attached and its level is at or
				// below Error.
				if (tracingSocket != null && tracingSocket.Level <= LogLevel.Error)
				{
					tracingSocket.WriteTrace(LogLevel.Error, typeof(TlsContext), context.SocketId, "",
						StringUtil.Format(Resources.TraceCertChainValidationFailedSummary, new object[] { result.Status, result.ErrorCode }));
				}
			}

			return verificationResult;
		}

		/// <summary>
		/// Decides whether the leaf certificate may be used under the given policy; an undefined
		/// policy value throws.
		/// </summary>
		internal static bool IsUsageAllowed(Certificate certificate, bool isServer, TlsCertificateVerificationPolicy policy)
		{
			switch (policy)
			{
				case TlsCertificateVerificationPolicy.None:
					return true;
				case TlsCertificateVerificationPolicy.ExtendedUsageOrKeyUsage:
					// An enhanced-usage list, when present, decides alone; key usage is consulted
					// only when CheckExtendedUsage returns null because the certificate has no
					// such list.
					return CheckExtendedUsage(certificate, isServer) ?? CheckKeyUsage(certificate);
				case TlsCertificateVerificationPolicy.KeyUsageAndExtendedUsage:
					if (!CheckKeyUsage(certificate))
						return false;
					// Key usage is required here, while a missing enhanced-usage list passes: only
					// an explicit false from CheckExtendedUsage rejects.
					return CheckExtendedUsage(certificate, isServer) != false;
				default:
					throw ExceptionHelper.ArgumentOutOfRange("", (int)policy, "");
			}
		}

		/// <summary>
		/// Three-way answer: null when the certificate carries no enhanced-usage list, otherwise
		/// whether the list contains one of the two identifiers searched for this connection end.
		/// </summary>
		private static bool? CheckExtendedUsage(Certificate certificate, bool isServer)
		{
			string[] usages = certificate.GetEnhancedUsage();
			if (usages == null)
				return null;

			return ArrayUtil.IndexOfAny(usages, new string[] { isServer ? "" : "", "" }) >= 0;
		}

		private static bool CheckKeyUsage(Certificate certificate)
		{
			// Any one of digital signature, key encipherment or key agreement is enough.
			return (certificate.GetKeyUsage() & (KeyUses.DigitalSignature | KeyUses.KeyEncipherment | KeyUses.KeyAgreement)) != 0;
		}

		/// <summary>
		/// The checks run in a fixed precedence, so a status with both Revoked and TimeNotValid
		/// becomes CertificateRevoked, and flags matched by no test fall through to OtherError.
		/// </summary>
		internal static TlsCertificateAcceptance ToAcceptance(ValidationStatus status)
		{
			// A zero status means no problem was flagged.
			if (status == 0)
				return TlsCertificateAcceptance.Accept;
			if ((status & (ValidationStatus.RootNotTrusted | ValidationStatus.IncompleteChain)) != 0)
				return TlsCertificateAcceptance.UnknownCa;
			if ((status & ValidationStatus.Revoked) != 0)
				return TlsCertificateAcceptance.CertificateRevoked;
			if ((status & ValidationStatus.UnknownCriticalExtension) != 0)
				return TlsCertificateAcceptance.UnsupportedExtension;
			if ((status & ValidationStatus.SignatureNotValid) != 0)
				return TlsCertificateAcceptance.BadCertificate;
			if ((status & ValidationStatus.InsecureSignatureAlgorithm) != 0)
				return TlsCertificateAcceptance.InsecureAlgorithm;
			if ((status & ValidationStatus.TimeNotValid) != 0)
				return TlsCertificateAcceptance.CertificateExpired;
			if ((status & (ValidationStatus.AlgorithmNotSupported | ValidationStatus.UnknownError)) != 0)
				return TlsCertificateAcceptance.OtherError;
			// Usage problems rank below expiry and algorithm errors, so they decide the result
			// only when none of those is set.
			if ((status & ValidationStatus.UsageNotValid) != 0)
				return TlsCertificateAcceptance.BadCertificate;
			if ((status & (ValidationStatus.RevocationStatusUnknown | ValidationStatus.OfflineRevocation)) != 0)
				return TlsCertificateAcceptance.RevocationUnknown;
			return TlsCertificateAcceptance.OtherError;
		}

		/// <summary>
		/// peerName must be non-empty, since its first character is read to build the capitalised
		/// copy that most messages use.
		/// </summary>
		internal static string GetAcceptanceMessage(TlsCertificateAcceptance acceptance, string peerName, TlsChain chain, string commonName)
		{
			string name = StringUtil.ToUpper(peerName[0]).ToString() + peerName.Substring(1);

			switch (acceptance)
			{
				case TlsCertificateAcceptance.VerificationFailed:
					return "";
				case TlsCertificateAcceptance.CertificateRejected:
					return StringUtil.Format("", new object[] { name });
				case TlsCertificateAcceptance.UsageNotAllowed:
					return StringUtil.Format("", new object[] { name });
				case TlsCertificateAcceptance.NoCertificate:
					// This message uses the peer name as given, not the capitalised copy.
					return StringUtil.Format("", new object[] { peerName });
				case TlsCertificateAcceptance.CommonNameMismatch:
				{
					// The subject is the first certificate's common name, with a fallback when the
					// chain is empty or that certificate has no common name.
					string subject = null;
					if (chain.Count > 0)
						subject = chain[0].GetCommonName();
					if (subject == null)
						subject = "";
					return StringUtil.Format("", new object[] { name, subject, commonName });
				}
				case TlsCertificateAcceptance.BadCertificate:
					return StringUtil.Format("", new object[] { name });
				case TlsCertificateAcceptance.UnsupportedCertificate:
					return StringUtil.Format("", new object[] { name });
				case TlsCertificateAcceptance.CertificateRevoked:
					return StringUtil.Format("", new object[] { name });
				case TlsCertificateAcceptance.CertificateExpired:
					return StringUtil.Format("", new object[] { name });
				case TlsCertificateAcceptance.UnknownCa:
					return StringUtil.Format("", new object[] { name });
				default:
					return StringUtil.Format("", new object[] { name });
			}
		}

		/// <summary>
		/// Chooses the alert sent to the peer for a rejected certificate; the protocol version
		/// matters only for UnknownCa.
		/// </summary>
		internal static AlertDescription GetAlertDescription(TlsCertificateAcceptance acceptance, TlsVersion version)
		{
			switch (acceptance)
			{
				case TlsCertificateAcceptance.CertificateRejected:
					return AlertDescription.BadCertificate;
				case TlsCertificateAcceptance.VerificationFailed:
				case TlsCertificateAcceptance.UsageNotAllowed:
				case TlsCertificateAcceptance.NoCertificate:
				case TlsCertificateAcceptance.CommonNameMismatch:
					return AlertDescription.CertificateUnknown;
			}

			// Acceptance values from BadCertificate to CertificateExpired are cast straight to the
			// alert byte, so their numbers must equal the matching alert codes; renumbering or
			// reordering that enum range would send wrong alerts.
			if (acceptance >= TlsCertificateAcceptance.BadCertificate && acceptance <= TlsCertificateAcceptance.CertificateExpired)
				return (AlertDescription)(byte)acceptance;

			if (acceptance == TlsCertificateAcceptance.UnknownCa)
				return version == TlsVersion.SSL30 ? AlertDescription.CertificateUnknown : AlertDescription.UnknownCa;

			return AlertDescription.CertificateUnknown;
		}

		/// <summary>
		/// Trivial certificate verifier. Accepts any certificate.
		/// </summary>
		public static readonly TlsCertificateVerifier AcceptAnyCertificate = new AcceptAnyCertificateVerfierProc();

		/// <summary>
		/// Certificate verifier that accepts a chain only if it validates without errors.
		/// </summary>
		public static readonly TlsCertificateVerifier AcceptChainIfNoErrors = new AcceptChainIfNoErrorsVerifierProc();

		class AcceptAnyCertificateVerfierProc : TlsCertificateVerifier
		{
			/// <summary>
			/// Ignores the context, the name and the chain entirely.
			/// </summary>
			public TlsCertificateAcceptance ChainVerificationProc(TlsContext context, string commonName, TlsChain chain)
			{
				return TlsCertificateAcceptance.Accept;
			}
		}

		class AcceptChainIfNoErrorsVerifierProc : TlsCertificateVerifier
		{
			public TlsCertificateAcceptance ChainVerificationProc(TlsContext context, string commonName, TlsChain chain)
			{
				// With no flags the host name is checked; the IgnoreUsage flag is absent, but
				// policy None makes IsUsageAllowed return true, so the usage step never rejects.
				return SslHelper.VerifyChain(context, commonName, chain, TlsCertificateVerificationFlags.None, TlsCertificateVerificationPolicy.None);
			}
		}
	}
}
