/*
 * Certificate validation helpers for TLS connections. PerformPolicyValidation requires a client to
 * have a server name and validates the chain against it. It then maps the chain status to a TLS
 * result through FromStatus. On the client side it also checks usage of the leaf certificate
 * through PerformUsageValidation, and it logs any non-Valid result at Info level. GetErrorMessage
 * and ToAlertDescription turn a result into message text and an alert code. Default runs the
 * policy with no flags and no usage source, while NeverFail accepts everything.
 */
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using TlsProtocolVersion = global::pynbi.TlsProtocolVersion;

namespace Rebex.Net
{
	/// <documentation>
	/// Provides static methods for working with <see cref="TlsCertificateValidator"/>.
	/// </documentation>
	public abstract class TlsCertificateValidators
	{
		internal const string UnknownHost = "<unknown>";

		private TlsCertificateValidators()
		{
		}

		internal static TlsCertificateValidationResult PerformPolicyValidation(TlsConnection connection, string serverName, X509CertificateChain chain, X509VerificationFlags flags, TlsValidationSource source)
		{
			bool isServer = connection.ConnectionEnd == TlsConnectionEnd.Server;

			// validate hostname presence
			if (isServer)
			{
				// On the server side the peer name is dropped, so the chain is validated without a
				// hostname and the missing-name check is skipped.
				serverName = null;
			}
			else if (serverName == null || serverName == StringTable.Get(24100))
			{
				// A client whose name is null, or equal to the string-table entry compared above,
				// fails with MissingServerName unless AllowMissingServerName is set. With that
				// flag set, validation continues with the name as it is.
				if ((flags & X509VerificationFlags.AllowMissingServerName) == 0)
				{
					return TlsCertificateValidationResult.MissingServerName;
				}
			}

			// validate chain
			X509ValidationResult result = chain.Validate(serverName, flags);

			// Success maps straight to Valid. Any other status is ranked by the priority order in
			// FromStatus.
			TlsCertificateValidationResult certificateValidationResult = result.Success
				? TlsCertificateValidationResult.Valid
				: FromStatus(result.Status);

			// check certificate usage
			if (connection.ConnectionEnd == TlsConnectionEnd.Client && (flags & X509VerificationFlags.SkipUsageCheck) == 0)
			{
				// Usage is checked only by clients, and only when SkipUsageCheck is clear, so
				// isServer is false here. A chain without a leaf certificate skips the check.
				Certificate certificate = chain.LeafCertificate;
				if (certificate != null)
				{
					if (!PerformUsageValidation(certificate, isServer, source))
					{
						// A chain failure keeps its more specific result, and a usage failure
						// replaces only Valid. In both cases NotValidForUsage is added to the
						// result status, which the log line below reports.
						if (result.Success)
							certificateValidationResult = TlsCertificateValidationResult.InvalidUsage;

						result.PropagateFailure(false, X509ValidationStatusFlags.NotValidForUsage);
					}
				}
			}

			if (certificateValidationResult != TlsCertificateValidationResult.Valid)
			{
				// Logging happens only for non-Valid results, and only when a log source exists
				// and its level admits Info.
				TlsLogSource? tlsLogSource = connection.Log;
				if (tlsLogSource != null && tlsLogSource.Level <= TlsLogLevel.Info)
				{
					tlsLogSource.Write(TlsLogLevel.Info, typeof(TlsConnection), connection.Id, StringTable.Get(24543), StringHelper.Format(StringTable.Get(24539), (object)result.Status, (object)result.ErrorCode));
				}
			}

			return certificateValidationResult;
		}

		/// <summary>
		/// Checks whether the leaf certificate may be used for this side of the connection. The
		/// source value decides which certificate extensions are consulted.
		/// </summary>
		internal static bool PerformUsageValidation(Certificate certificate, bool isServer, TlsValidationSource source)
		{
			switch (source)
			{
				case TlsValidationSource.None:
					// no usage check
					return true;

				// For example, a certificate with an enhanced key usage list that lacks both
				// wanted entries fails even if its key usage has DigitalSignature. With no such
				// list, key usage alone decides.
				case TlsValidationSource.ExtendedOrKeyUsage:
					// enhanced key usage when present, key usage otherwise
					return HasExtendedUsage(certificate, isServer).GetValueOrDefault(HasKeyUsage(certificate));

				case TlsValidationSource.KeyAndExtendedUsage:
					// key usage is required and enhanced key usage (when present) must match
					if (!HasKeyUsage(certificate))
						return false;

					// A null result, meaning no enhanced key usage list, passes. Only an explicit
					// list without a matching entry fails.
					return HasExtendedUsage(certificate, isServer) != false;

				default:
					// Any source value outside the three handled cases throws.
					throw Exceptions.InvalidEnumValue(StringTable.Get(24491), (int)source, nameof(source));
			}
		}

		/// <summary>
		/// Returns null when the certificate has no enhanced key usage list. Otherwise it returns
		/// whether the list contains either of two string-table identifiers: one chosen by side,
		/// and one used for both sides.
		/// </summary>
		private static bool? HasExtendedUsage(Certificate certificate, bool isServer)
		{
			string[] usages = certificate.GetEnhancedKeyUsage();
			if (usages == null)
			{
				return null;
			}

			return ArrayHelper.IndexOfAny<string>(usages, new string[] { isServer ? StringTable.Get(41079) : StringTable.Get(24453), StringTable.Get(41057) }) >= 0;
		}

		/// <summary>
		/// Any one of DigitalSignature, KeyEncipherment or KeyAgreement is enough, and a
		/// certificate with none of these bits fails.
		/// </summary>
		private static bool HasKeyUsage(Certificate certificate) => (certificate.GetKeyUsage() & (KeyUses.DigitalSignature | KeyUses.KeyEncipherment | KeyUses.KeyAgreement)) != 0;

		/// <summary>
		/// Tests the flags in a fixed priority order, and the first match wins. For example,
		/// UntrustedRoot | NotTimeValid gives UnknownAuthority rather than Expired, because the
		/// trust test comes first. NoError gives Valid, and flags that match no test give
		/// UnknownFailure.
		/// </summary>
		internal static TlsCertificateValidationResult FromStatus(X509ValidationStatusFlags status)
		{
			if (status == X509ValidationStatusFlags.NoError)
				return TlsCertificateValidationResult.Valid;

			if ((status & (X509ValidationStatusFlags.UntrustedRoot | X509ValidationStatusFlags.PartialChain)) != 0)
				return TlsCertificateValidationResult.UnknownAuthority;

			if ((status & X509ValidationStatusFlags.Revoked) != 0)
				return TlsCertificateValidationResult.Revoked;

			if ((status & X509ValidationStatusFlags.HasNotSupportedCriticalExtension) != 0)
				return TlsCertificateValidationResult.UnsupportedCertificate;

			if ((status & X509ValidationStatusFlags.NotSignatureValid) != 0)
				return TlsCertificateValidationResult.Invalid;

			if ((status & X509ValidationStatusFlags.HasWeakSignature) != 0)
				return TlsCertificateValidationResult.WeakSignature;

			if ((status & X509ValidationStatusFlags.NotTimeValid) != 0)
				return TlsCertificateValidationResult.Expired;

			if ((status & (X509ValidationStatusFlags.UnknownError | X509ValidationStatusFlags.Distrusted)) != 0)
				return TlsCertificateValidationResult.UnknownFailure;

			// NotValidForUsage sits low in the order, so it decides the result only when no more
			// serious flag is present.
			if ((status & X509ValidationStatusFlags.NotValidForUsage) != 0)
				return TlsCertificateValidationResult.Invalid;

			if ((status & (X509ValidationStatusFlags.RevocationStatusUnknown | X509ValidationStatusFlags.OfflineRevocation)) != 0)
				return TlsCertificateValidationResult.Unknown;

			return TlsCertificateValidationResult.UnknownFailure;
		}

		/// <summary>
		/// subject must be non-empty, because its first character is uppercased for most messages.
		/// NoCertificate uses subject unchanged, and MissingServerName ignores it.
		/// </summary>
		internal static string GetErrorMessage(TlsCertificateValidationResult result, string subject, X509CertificateChain chain, string serverName)
		{
			char first = StringHelper.ToUpper(subject[0]);
			string capitalized = first.ToString() + subject.Substring(1);

			switch (result)
			{
				case TlsCertificateValidationResult.NameMismatch:
				{
					// The name shown is the subject of the first chain element. A fallback table
					// string is used when the chain is empty or that element has no subject name.
					string name = null;
					if (chain.Count > 0)
						name = chain[0].GetSubjectName();

					if (name == null)
						name = StringTable.Get(41384);

					return StringHelper.Format(StringTable.Get(41366), (object)capitalized, (object)name, (object)serverName);
				}

				case TlsCertificateValidationResult.NoCertificate:
					return StringHelper.Format(StringTable.Get(41514), (object)subject);

				case TlsCertificateValidationResult.Rejected:
					return StringHelper.Format(StringTable.Get(41711), (object)capitalized);

				case TlsCertificateValidationResult.InvalidUsage:
					return StringHelper.Format(StringTable.Get(41620), (object)capitalized);

				case TlsCertificateValidationResult.MissingServerName:
					return StringTable.Get(41817);

				case TlsCertificateValidationResult.Invalid:
					return StringHelper.Format(StringTable.Get(41045), (object)capitalized);

				case TlsCertificateValidationResult.Malformed:
					return StringHelper.Format(StringTable.Get(41159), (object)capitalized);

				case TlsCertificateValidationResult.Revoked:
					return StringHelper.Format(StringTable.Get(41103), (object)capitalized);

				case TlsCertificateValidationResult.Expired:
					return StringHelper.Format(StringTable.Get(41291), (object)capitalized);

				case TlsCertificateValidationResult.UnknownAuthority:
					return StringHelper.Format(StringTable.Get(41462), (object)capitalized);

				default:
					// Results without their own message, such as WeakSignature,
					// UnsupportedCertificate, Unknown and UnknownFailure, get a generic message.
					return StringHelper.Format(StringTable.Get(41968), (object)capitalized);
			}
		}

		/// <summary>
		/// Maps a validation result to the alert to send. Any result not listed, such as
		/// WeakSignature or UnknownFailure, falls back to CertificateUnknown.
		/// </summary>
		internal static AlertDescription ToAlertDescription(TlsCertificateValidationResult result, TlsProtocolVersion version)
		{
			switch (result)
			{
				case TlsCertificateValidationResult.InvalidUsage:
					return AlertDescription.BadCertificate;

				case TlsCertificateValidationResult.MissingServerName:
				case TlsCertificateValidationResult.Rejected:
				case TlsCertificateValidationResult.NoCertificate:
				case TlsCertificateValidationResult.NameMismatch:
					return AlertDescription.CertificateUnknown;

				case TlsCertificateValidationResult.Invalid:
					return AlertDescription.BadCertificate;

				case TlsCertificateValidationResult.UnsupportedCertificate:
					return AlertDescription.UnsupportedCertificate;

				case TlsCertificateValidationResult.Revoked:
					return AlertDescription.CertificateRevoked;

				case TlsCertificateValidationResult.Expired:
					return AlertDescription.CertificateExpired;

				case TlsCertificateValidationResult.UnknownAuthority:
					// SSL 3.0 defines no unknown_ca alert, so an unknown authority is reported as
					// CertificateUnknown for that version.
					if (version == TlsProtocolVersion.Ssl30)
						return AlertDescription.CertificateUnknown;

					return AlertDescription.UnknownCa;
			}

			return AlertDescription.CertificateUnknown;
		}

		/// <documentation>
		/// A <see cref="TlsCertificateValidator"/> that always reports success.
		/// </documentation>
		/// <threadsafety static="true" instance="true" />
		public static readonly TlsCertificateValidator NeverFail = new NeverFailCls();

		/// <documentation>
		/// A <see cref="TlsCertificateValidator"/> that performs the default certificate chain validation.
		/// </documentation>
		/// <threadsafety static="true" instance="true" />
		public static readonly TlsCertificateValidator Default = new DefaultCls();

		private class NeverFailCls : TlsCertificateValidator
		{
			public TlsCertificateValidationResult ValidateCertificate(TlsConnection connection, string serverName, X509CertificateChain chain) => TlsCertificateValidationResult.Valid;
		}

		private class DefaultCls : TlsCertificateValidator
		{
			/// <summary>
			/// Passes no flags, so a client without a server name fails. TlsValidationSource.None
			/// makes usage validation always pass, even though the client branch still calls it.
			/// </summary>
			public TlsCertificateValidationResult ValidateCertificate(TlsConnection connection, string serverName, X509CertificateChain chain) => PerformPolicyValidation(connection, serverName, chain, X509VerificationFlags.None, TlsValidationSource.None);
		}
	}
}
