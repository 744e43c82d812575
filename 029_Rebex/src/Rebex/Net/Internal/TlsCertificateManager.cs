/*
 * Turns a TLS certificate chain into a CertificateVerdict and maps verdicts to rejection messages
 * and alert codes. ValidateCertificate validates the chain, then optionally checks revocation
 * through the leaf's own provider, then checks usage on the client end, and logs any result other
 * than Accept. GetVerdict converts status bits into the verdict that GetRejectionMessage and
 * GetAlert consume.
 */
using System;
using Rebex.Security.Certificates;
using TlsSide = global::Rebex.Networking.Internal.TlsSide;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Validates TLS certificates and maps the outcome to verdicts, messages and alerts.
	/// </summary>
	public abstract class TlsCertificateManager
	{
		internal const string LocalServer = "<unknown>";

		private const long NameMismatchStatus = 0x80000000L;
		private const long FailureStatus = 0x2000000000L;
		private const long OtherStatus = 0x10100000000L;
		private const int TlsKeyUsages = 0xA8;

		private TlsCertificateManager() { }

		internal static CertificateVerdict ValidateCertificate(TlsCommon tls, string host,
			TlsCertificateChain chain,
			TlsValidationFlags options, CertificateUsageCheck usageCheck)
		{
			bool isServer = tls.ConnectionEnd == TlsConnectionEnd.Server;
			// On the server end the host is dropped, and chain.Validate receives null.
			if (isServer)
			{
				host = null;
			}
			else if ((host == null || host == StringTable.Get(56079))
				&& (options & TlsValidationFlags.ValidateUnknownHost) == 0)
			{
				// On the client, a null host or one equal to that table string skips validation
				// entirely unless ValidateUnknownHost is set.
				return CertificateVerdict.AcceptUnchecked;
			}

			TlsValidationFlags chainOptions = options;

			RevocationChecker revocationChecker = null;

			if (!isServer && chain.Count > 0)
			{
				if (chain[0].RevocationProvider.HasValue)
				{
					// When the leaf has its own revocation provider, chain validation is told to
					// skip revocation so that the provider can do the check below instead.
					chainOptions |= TlsValidationFlags.SkipRevocationCheck;
					revocationChecker = chain[0].RevocationProvider.GetValue();
				}
			}

			TlsValidationResult v = chain.Validate(host, chainOptions);

			CertificateVerdict result
				= v.IsValid ? CertificateVerdict.Accept : GetVerdict(v.Status);

			// The provider check runs only on an otherwise valid chain, and it is still suppressed
			// when the caller's own options set SkipRevocationCheck.
			if (v.IsValid && revocationChecker != null && (options & TlsValidationFlags.SkipRevocationCheck) == 0)
			{
				// The checker gets the leaf itself when it is self-signed and the next certificate
				// otherwise. A lone leaf that is not self-signed gives IncompleteChain.
				TlsCertificate issuer = chain.LeafCertificate.IsSelfSigned ? chain.LeafCertificate : null;
				if (issuer == null && chain.Count > 1)
					issuer = chain[1];

				DateTime? time = null;
				if ((options & TlsValidationFlags.IgnoreTime) == 0)
					time = DateTime.UtcNow;

				ValidationStatus revocationStatus = issuer == null
					? ValidationStatus.IncompleteChain
					: revocationChecker.Check(issuer, time, true, null);

				if (revocationStatus != 0)
				{
					result = CertificateVerdict.RevocationFailed;
					// Any nonzero revocation status becomes RevocationFailed, and
					// RevocationStatusUnknown is added to the stored status.
					v.SetStatus(false, (long)(revocationStatus | ValidationStatus.RevocationStatusUnknown));
				}
				else
				{
					// After revocation passes, the chain without its leaf is validated again with
					// the original options, and a failure there replaces the verdict.
					TlsCertificateChain issuers = GetIssuerChain(chain);
					if (issuers.Count > 0)
					{
						TlsValidationResult issuersResult = issuers.ValidateChain(options);
						if (!issuersResult.IsValid)
						{
							result = GetVerdict(issuersResult.Status);
							v.SetStatus(false, (long)issuersResult.Status);
						}
					}
				}
			}

			// Only the client end checks usage, so IsUsageAllowed always receives isServer false
			// from here.
			if (tls.ConnectionEnd == TlsConnectionEnd.Client && (options & TlsValidationFlags.SkipUsageCheck) == 0)
			{
				TlsCertificate leaf = chain.LeafCertificate;
				if (leaf != null && !IsUsageAllowed(leaf, isServer, usageCheck))
				{
					// An earlier failure keeps its verdict, but the status is set to UsageNotValid
					// either way.
					if (v.IsValid)
						result = CertificateVerdict.UsageNotValid;
					v.SetStatus(false, (long)ValidationStatus.UsageNotValid);
				}
			}

			if (result != CertificateVerdict.Accept)
			{
				TlsLogger log = tls.Log;
				if (log != null && log.Level <= LogSeverity.Info)
					log.Write(LogSeverity.Info, typeof(TlsCommon), tls.LogContext, StringTable.Get(55376),
						StringUtil.Format(StringTable.Get(55724), v.Status, v.Detail));
			}

			return result;
		}

		internal static bool IsUsageAllowed(TlsCertificate cert, bool isServer, CertificateUsageCheck usageCheck)
		{
			// Default trusts the extended usage list when the certificate has one and falls back
			// to the key usage mask otherwise. Strict needs a key usage bit and rejects only an
			// extended list that holds neither identifier.
			switch (usageCheck)
			{
				case CertificateUsageCheck.None:
					return true;

				case CertificateUsageCheck.Default:
					bool? extendedUsage = GetExtendedUsageResult(cert, isServer);
					return extendedUsage.GetValueOrDefault(HasTlsKeyUsage(cert));

				case CertificateUsageCheck.Strict:
					if (!HasTlsKeyUsage(cert))
						return false;
					bool? usage = GetExtendedUsageResult(cert, isServer);
					return usage != false;

				default:
					throw ExceptionFactory.ArgumentOutOfRange(StringTable.Get(55708), (int)usageCheck, StringTable.Get(27850));
			}
		}

		/// <summary>
		/// Returns null when the certificate has no extended usage list. Otherwise it tells whether
		/// the list holds the role-dependent identifier or the shared one.
		/// </summary>
		private static bool? GetExtendedUsageResult(TlsCertificate cert, bool isServer)
		{
			string[] values = cert.GetEnhancedUsages();

			if (values == null)
				return null;

			return ArrayUtil.IndexOfAny(values, new string[] {
				isServer ? StringTable.Get(55800) : StringTable.Get(55790),
				StringTable.Get(55754) }) >= 0;
		}

		private static bool HasTlsKeyUsage(TlsCertificate cert)
		{
			return ((int)cert.GetKeyUsage() & TlsKeyUsages) != 0;
		}

		private static TlsCertificateChain GetIssuerChain(TlsCertificateChain chain)
		{
			TlsCertificateChain issuers = new TlsCertificateChain();
			for (int i = 1; i < chain.Count; i++)
				issuers.Add(chain[i]);
			return issuers;
		}

		/// <summary>
		/// Converts the specified validation status to
		/// the appropriate certificate verdict.
		/// </summary>
		internal static CertificateVerdict GetVerdict(ValidationStatus status)
		{
			if (status == 0)
				return CertificateVerdict.Accept;

			// Checks run in a fixed order and the first match wins. Revoked together with
			// TimeNotValid yields Revoked, and IncompleteChain together with any other bit yields
			// UnknownAuthority. Bits matching no mask still reject, as Other.
			if ((status & (ValidationStatus.IncompleteChain | ValidationStatus.RootNotTrusted)) != 0)
				return CertificateVerdict.UnknownAuthority;

			if ((status & ValidationStatus.Revoked) != 0)
				return CertificateVerdict.Revoked;

			if (((long)status & NameMismatchStatus) != 0)
				return CertificateVerdict.NameMismatch;

			if ((status & ValidationStatus.SignatureNotValid) != 0)
				return CertificateVerdict.Bad;

			if (((long)status & FailureStatus) != 0)
				return CertificateVerdict.Failure;

			if ((status & ValidationStatus.TimeNotValid) != 0)
				return CertificateVerdict.Expired;

			if (((long)status & OtherStatus) != 0)
				return CertificateVerdict.Other;

			if ((status & ValidationStatus.UsageNotValid) != 0)
				return CertificateVerdict.Bad;

			if ((status & (ValidationStatus.OfflineRevocation | ValidationStatus.RevocationStatusUnknown)) != 0)
				return CertificateVerdict.RevocationUnknown;

			return CertificateVerdict.Other;
		}

		internal static string GetRejectionMessage(CertificateVerdict verdict, string role, TlsCertificateChain chain, string host)
		{
			// role must be non-empty. Its first letter is upper-cased to make the title, while the
			// Other message uses role unchanged.
			string title = StringUtil.ToUpper(role[0]) + role.Substring(1);

			switch (verdict)
			{
				case CertificateVerdict.NameMismatch:
					// Falls back to a fixed table string when the chain is empty or its first
					// certificate has no subject name.
					string subject = null;
					if (chain.Count > 0)
						subject = chain[0].GetSubjectName();
					if (subject == null)
						subject = StringTable.Get(57219);
					return StringUtil.Format(StringTable.Get(57241), title, subject, host);

				case CertificateVerdict.Other:
					return StringUtil.Format(StringTable.Get(57117), role);

				case CertificateVerdict.UsageNotValid:
					return StringUtil.Format(StringTable.Get(57152), title);

				case CertificateVerdict.RevocationUnknown:
					return StringUtil.Format(StringTable.Get(56479), title);

				case CertificateVerdict.Failure:
					return StringTable.Get(56530);

				case CertificateVerdict.Bad:
					return StringUtil.Format(StringTable.Get(55774), title);

				case CertificateVerdict.Unsupported:
					return StringUtil.Format(StringTable.Get(57000), title);

				case CertificateVerdict.Revoked:
					return StringUtil.Format(StringTable.Get(57056), title);

				case CertificateVerdict.Expired:
					return StringUtil.Format(StringTable.Get(56892), title);

				case CertificateVerdict.UnknownAuthority:
					return StringUtil.Format(StringTable.Get(56953), title);

				case CertificateVerdict.RevocationFailed:
					return StringUtil.Format(StringTable.Get(56443), title);

				default:
					return StringUtil.Format(StringTable.Get(56707), title);
			}
		}

		internal static TlsAlertDescription GetAlert(CertificateVerdict verdict, TlsSide side)
		{
			// Relies on enum order: verdicts above Expired are mapped by name, and
			// UnknownAuthority gives BadCertificate on the server side and UnknownCa otherwise.
			if (verdict > CertificateVerdict.Expired)
			{
				if (verdict == CertificateVerdict.UnknownAuthority)
					return side == TlsSide.Server ? TlsAlertDescription.BadCertificate : TlsAlertDescription.UnknownCa;

				if (verdict == CertificateVerdict.RevocationFailed)
					return TlsAlertDescription.CertificateRevoked;

				return TlsAlertDescription.BadCertificate;
			}

			switch (verdict)
			{
				case CertificateVerdict.RevocationUnknown:
					return TlsAlertDescription.BadCertificateStatusResponse;

				case CertificateVerdict.NameMismatch:
				case CertificateVerdict.Other:
				case CertificateVerdict.UsageNotValid:
				case CertificateVerdict.Failure:
					return TlsAlertDescription.BadCertificate;
			}

			// Once the named cases above are handled, the remaining verdicts from Bad to Expired
			// have their numeric values used directly as alert codes.
			if (verdict >= CertificateVerdict.Bad && verdict <= CertificateVerdict.Expired)
				return (TlsAlertDescription)(byte)verdict;

			return TlsAlertDescription.BadCertificate;
		}

		public static readonly ICertificateVerifier AcceptAllHandler
			= new AcceptAllVerifier();

		public static readonly ICertificateVerifier StandardHandler
			= new StandardVerifier();

		private class AcceptAllVerifier : ICertificateVerifier
		{
			public CertificateVerdict Verify(TlsCommon tls, string host, TlsCertificateChain chain)
			{
				return CertificateVerdict.Accept;
			}
		}

		private class StandardVerifier : ICertificateVerifier
		{
			public CertificateVerdict Verify(TlsCommon tls, string host, TlsCertificateChain chain)
			{
				// With no flags, an unknown host is accepted unchecked, revocation runs whenever
				// the leaf has a provider, and the usage check always passes because of None.
				return ValidateCertificate(tls, host, chain, 0, CertificateUsageCheck.None);
			}
		}
	}
}
