/*
 * Decides whether a TLS peer's certificate chain is acceptable, and turns the outcome into log
 * entries, user messages and TLS alert codes. InternalOnValidate validates the chain first. On a
 * client holding a stapled OCSP response, it then verifies that response and the issuers, and it
 * can also check the leaf's usage. CheckUsage, GetIssuers and MapStatus are its helpers.
 * GetAcceptanceMessage and GetAlertDescription convert a TlsCertificateAcceptance into text and an
 * alert. The two public verifiers either accept everything or call InternalOnValidate with no
 * options and no usage check.
 */
using System;
using System.Globalization;

using ValidationStatus = Rebex.Security.Certificates.ValidationStatus;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;

namespace Rebex.Net
{
	/// <summary>
	/// Certificate verification logic shared by TLS connections.
	/// </summary>
	public abstract class GeneralSslClient
	{
		/// <summary>
		/// Sentinel hostname; InternalOnValidate treats it like null, so a client returns
		/// HostnameMissing unless AllowMissingHostname is set.
		/// </summary>
		internal const string MissingHostname = "<unknown>";

		/// <summary>
		/// Private constructor on an abstract class, so no instance can exist and only the static
		/// members are used.
		/// </summary>
		private GeneralSslClient()
		{
		}

		#region Certificate validation

		/// <summary>
		/// conn must not be null, and col must not be null past the hostname check, because
		/// col.Validate is called on every remaining path.
		/// </summary>
		internal static TlsCertificateAcceptance InternalOnValidate(TlsSocket conn, string hostname, CertificateChain col,
			ValidationOptions flags, UsageCheckMode usageCheck)
		{
			bool isServer = conn.EndPoint == TlsConnectionEnd.Server;

			// A server end does not match the peer's name, so the hostname is dropped before
			// validation.
			if (isServer)
			{
				hostname = null;
			}
			else if (hostname == null || hostname == "<unknown>")
			{
				if ((flags & ValidationOptions.AllowMissingHostname) == 0)
				{
					return TlsCertificateAcceptance.HostnameMissing;
				}
			}

			// f is the working copy used for chain validation, while flags keeps the caller's
			// request, so later checks can tell whether SkipRevocationCheck came from the caller
			// or was added here.
			ValidationOptions f = flags;

			OcspResponse stapledResponse = null;

			if (!isServer && col.Count > 0)
			{
				// With a stapled response, revocation checking is skipped during chain validation
				// and the response is verified below instead, but only if the caller did not
				// itself ask to skip revocation.
				if (col[0].StapledResponse.HasValue)
				{
					f |= ValidationOptions.SkipRevocationCheck;
					stapledResponse = col[0].StapledResponse.GetValue();
				}
			}

			CertificateValidationResult vc = col.Validate(hostname, f);

			// A failed validation is translated by MapStatus; the later steps may overwrite result
			// and also update vc so the logged status matches it.
			TlsCertificateAcceptance result = vc.Valid ? TlsCertificateAcceptance.Accept : MapStatus(vc.Status);

			if (vc.Valid && (object)stapledResponse != null && (flags & ValidationOptions.SkipRevocationCheck) == 0)
			{
				// The response is verified against the leaf itself when it is self-signed, else
				// against the next certificate; a single certificate that is not self-signed
				// leaves no issuer.
				Certificate issuer = col.LeafCertificate.IsSelfSigned ? col.LeafCertificate : null;
				if ((object)issuer == null && col.Count > 1)
				{
					issuer = col[1];
				}

				DateTime? validationTime = (flags & ValidationOptions.IgnoreTimeNotValid) == 0 ? DateTime.UtcNow : (DateTime?)null;

				// Without an issuer a fixed nonzero status is used, so the stapled response counts
				// as failed.
				ValidationStatus responseStatus = (object)issuer == null
					? (ValidationStatus)65536L
					: stapledResponse.Verify(issuer, validationTime, true, null);

				if (responseStatus != 0)
				{
					result = TlsCertificateAcceptance.BadStatusResponse;
					// vc is marked invalid with the response's status bits plus bit 64, which is
					// what the log entry below reports.
					vc.SetStatus(false, (long)responseStatus | 64L);
				}
				else
				{
					// The response passed, so the certificates after the first are validated on
					// their own with the original flags, which here never contain
					// SkipRevocationCheck.
					CertificateChain issuers = GetIssuers(col);
					if (issuers.Count > 0)
					{
						CertificateValidationResult issuerResult = issuers.Validate(flags);
						if (!issuerResult.Valid)
						{
							result = MapStatus(issuerResult.Status);
							vc.SetStatus(false, (long)issuerResult.Status);
						}
					}
				}
			}

			// Usage is checked only on the client end, so isServer is always false inside this
			// block.
			if (conn.EndPoint == TlsConnectionEnd.Client && (flags & ValidationOptions.IgnoreWrongUsage) == 0)
			{
				Certificate leaf = col.LeafCertificate;
				if ((object)leaf != null && !CheckUsage(leaf, isServer, usageCheck))
				{
					// An earlier failure keeps its own result; the usage failure still marks vc
					// invalid with status 16.
					if (vc.Valid)
					{
						result = TlsCertificateAcceptance.UsageMismatch;
					}
					vc.SetStatus(false, 16L);
				}
			}

			if (result != TlsCertificateAcceptance.Accept)
			{
				ILogWriter log = conn.Log;
				// Only rejections are logged, at Info level, with the final vc status and error
				// code.
				if (log != null && log.Level <= LogLevel.Info)
				{
					log.Write(LogLevel.Info, typeof(TlsSocket), conn.LogPrefix, "Certificate validation.",
						string.Format(CultureInfo.InvariantCulture, "Status: {0}, error code: {1}.", vc.Status, vc.ErrorCode));
				}
			}

			return result;
		}

		internal static bool CheckUsage(Certificate cert, bool isServer, UsageCheckMode mode)
		{
			switch (mode)
			{
				case UsageCheckMode.None:
					return true;

				// The extended-usage list decides when the certificate has one, otherwise key
				// usage decides; CheckKeyUsage runs in both cases because it is passed as an
				// argument.
				case UsageCheckMode.Relaxed:
					{
						bool? extendedUsage = CheckExtendedUsage(cert, isServer);
						return extendedUsage.GetValueOrDefault(CheckKeyUsage(cert));
					}

				// Key usage must pass, and an extended-usage list, if present, must contain an
				// allowed OID; a missing list (null) passes.
				case UsageCheckMode.Strict:
					{
						if (!CheckKeyUsage(cert))
						{
							return false;
						}
						bool? extendedUsage = CheckExtendedUsage(cert, isServer);
						return extendedUsage != false;
					}

				// Any value outside the three modes throws instead of being treated as None.
				default:
					throw ExceptionBuilder.UnknownEnumValue(nameof(mode), (int)mode, nameof(UsageCheckMode));
			}
		}

		private static bool? CheckExtendedUsage(Certificate cert, bool isServer)
		{
			// null means the certificate has no extended-usage list, which callers treat
			// differently from a list without a match.
			string[] usages = cert.GetEnhancedUsage();
			if (usages == null)
			{
				return null;
			}

			// True when the list holds either the OID picked by isServer or the fixed second OID.
			return ArrayUtil.IndexOfAny<string>(usages,
				new string[] { isServer ? "1.3.6.1.5.5.7.3.2" : "1.3.6.1.5.5.7.3.1", "2.5.29.37.0" }) >= 0;
		}

		private static bool CheckKeyUsage(Certificate cert)
		{
			// True when at least one bit of mask 168 is set in the key usage; a certificate with
			// none of them fails.
			return ((int)cert.GetKeyUsage() & 168) != 0;
		}

		private static CertificateChain GetIssuers(CertificateChain chain)
		{
			// Copies every certificate after the first, so a chain of zero or one certificates
			// yields an empty chain, which the caller skips.
			CertificateChain issuers = new CertificateChain();
			for (int i = 1; i < chain.Count; i++)
			{
				issuers.Add(chain[i]);
			}
			return issuers;
		}

		/// <summary>
		/// Bit groups are tested in a fixed order and the first match wins. For example, a status
		/// with bits 4 and 1 returns Revoked, not Expired, and a status with only bit 16 returns
		/// Bad. Bits that fall in none of the groups give Other.
		/// </summary>
		internal static TlsCertificateAcceptance MapStatus(ValidationStatus status)
		{
			if (status == 0)
			{
				return TlsCertificateAcceptance.Accept;
			}

			long value = (long)status;

			if ((value & 65568L) != 0L)
			{
				return TlsCertificateAcceptance.UnknownAuthority;
			}

			if ((value & 4L) != 0L)
			{
				return TlsCertificateAcceptance.Revoked;
			}

			if ((value & 2147483648L) != 0L)
			{
				return TlsCertificateAcceptance.UnknownError;
			}

			if ((value & 8L) != 0L)
			{
				return TlsCertificateAcceptance.Bad;
			}

			if ((value & 137438953472L) != 0L)
			{
				return TlsCertificateAcceptance.HostnameMismatch;
			}

			if ((value & 1L) != 0L)
			{
				return TlsCertificateAcceptance.Expired;
			}

			if ((value & 1103806595072L) != 0L)
			{
				return TlsCertificateAcceptance.Other;
			}

			if ((value & 16L) != 0L)
			{
				return TlsCertificateAcceptance.Bad;
			}

			if ((value & 16777280L) != 0L)
			{
				return TlsCertificateAcceptance.RevocationUnknown;
			}

			return TlsCertificateAcceptance.Other;
		}

		internal static string GetAcceptanceMessage(TlsCertificateAcceptance acceptance, string party, CertificateChain chain, string detail)
		{
			// party must be non-empty because its first character is upper-cased for sentences
			// that begin with it, so "server" becomes "Server".
			string partyName = char.ToUpperInvariant(party[0]).ToString() + party.Substring(1);

			switch (acceptance)
			{
				case TlsCertificateAcceptance.UnknownError:
					{
						// Names the certificate by the first element's common name, or "unknown"
						// when the chain is empty or the name is missing.
						string subject = null;
						if (chain.Count > 0)
						{
							subject = chain[0].GetCommonName();
						}
						if (subject == null)
						{
							subject = "unknown";
						}
						return string.Format(CultureInfo.InvariantCulture, "{0} certificate '{1}' was rejected: {2}", partyName, subject, detail);
					}

				case TlsCertificateAcceptance.HostnameMismatch:
					// The party appears mid-sentence here, so its original form is used rather
					// than the capitalized one.
					return string.Format(CultureInfo.InvariantCulture, "Hostname does not match the name in the {0} certificate.", party);

				case TlsCertificateAcceptance.RevocationUnknown:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate revocation status could not be determined.", partyName);

				case TlsCertificateAcceptance.UsageMismatch:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate is not valid for this purpose.", partyName);

				case TlsCertificateAcceptance.HostnameMissing:
					return "Hostname is not specified.";

				case TlsCertificateAcceptance.Bad:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate is not valid.", partyName);

				case TlsCertificateAcceptance.Unsupported:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate is not supported.", partyName);

				case TlsCertificateAcceptance.Revoked:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate has been revoked.", partyName);

				case TlsCertificateAcceptance.Expired:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate has expired or is not yet valid.", partyName);

				case TlsCertificateAcceptance.UnknownAuthority:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate was issued by an untrusted authority.", partyName);

				case TlsCertificateAcceptance.BadStatusResponse:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate status response is not valid.", partyName);

				default:
					return string.Format(CultureInfo.InvariantCulture, "{0} certificate was rejected.", partyName);
			}
		}

		internal static TlsAlertDescription GetAlertDescription(TlsCertificateAcceptance acceptance, TlsVersion version)
		{
			switch (acceptance)
			{
				case TlsCertificateAcceptance.UsageMismatch:
					return TlsAlertDescription.BadCertificate;

				case TlsCertificateAcceptance.Bad:
				case TlsCertificateAcceptance.Unsupported:
				case TlsCertificateAcceptance.Revoked:
				case TlsCertificateAcceptance.Expired:
					// These four rely on sharing numeric values with their alert descriptions, so
					// a plain byte cast gives the alert.
					return (TlsAlertDescription)(byte)acceptance;

				case TlsCertificateAcceptance.UnknownAuthority:
					// SSL 3.0 gets CertificateUnknown instead of UnknownCa.
					return version == TlsVersion.SSL30 ? TlsAlertDescription.CertificateUnknown : TlsAlertDescription.UnknownCa;

				case TlsCertificateAcceptance.BadStatusResponse:
					return TlsAlertDescription.BadCertificateStatusResponse;

				default:
					return TlsAlertDescription.CertificateUnknown;
			}
		}

		/// <summary>
		/// Standard certificate verifier that validates the certificate chain and the hostname.
		/// </summary>
		public static readonly ICertificateVerifier DefaultCertValidator = new DefaultVerifier();

		/// <summary>
		/// Certificate verifier that does not check if the certificate is valid at all.
		/// </summary>
		public static readonly ICertificateVerifier NoneCertValidator = new AcceptAllVerifier();

		#region Verifiers

		private class AcceptAllVerifier : ICertificateVerifier
		{
			public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
			{
				// Accepts any chain without looking at the socket, the name or the certificates.
				return TlsCertificateAcceptance.Accept;
			}
		}

		private class DefaultVerifier : ICertificateVerifier
		{
			public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
			{
				// With no options and UsageCheckMode.None, the chain, hostname and
				// stapled-response checks still apply, while CheckUsage always returns true.
				return GeneralSslClient.InternalOnValidate(socket, commonName, certificateChain, ValidationOptions.None, UsageCheckMode.None);
			}
		}

		#endregion

		#endregion
	}
}
