/*
 * Reads an OCSP response from a stream and checks whose signature it carries. Read copies the
 * stream into a DER reader bound to a new, empty OcspResponse, and returns null after logging if
 * parsing throws a CryptographicException. Validate first tries the first embedded certificate as
 * a delegated signer, checking its key usage, its issuer, its signature or chain, the response
 * signature and its times. If any of those checks fails it falls back to verifying the response
 * with the issuer itself. The result is a ValidationStatus flag value, where 0 means no problem
 * was found.
 */
using System;
using System.IO;
using System.Linq;
using Rebex.Logging;
using System.Security.Cryptography;
using Rebex.IO.Logging;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using ValidationStatus = Rebex.Security.Certificates.ValidationStatus;
using ValidationResult = przdo.zledm;
using ChainVerifier = Rebex.Security.Certificates.CertificateChain;
using ValidationOptions = Rebex.Internal.ValidationOptions;
using LogWriter = swhhl.LogProxy;
using DerReader = przdo.fcgca;
using OcspResponseStatus = Rebex.Security.Certificates.Ocsp.OcspResponseStatus;
using Certificate = przdo.vvfjp;
using AccessDescriptionCollection = przdo.itdag;
using CrlDistributionPointCollection = przdo.yvfis;

namespace Rebex.Security.Cryptography.X509Certificates;

public partial class OcspResponse
{
	public OcspResponseStatus ResponseStatus => _responseStatus;

	/// <summary>
	/// Null when the response has no body, for example when a non-Success status was parsed.
	/// </summary>
	internal OcspBasicResponse BasicResponse => _responseBytes?.Response;

	internal OcspResponseData ResponseData => BasicResponse?.ResponseData;

	internal static OcspResponse Read(Stream input, ILog writer = null)
	{
		try
		{
			OcspResponse ocspResponse = new OcspResponse();
			using (DerReader derReader = new DerReader(ocspResponse))
			{
				// The reader fills ocspResponse through its IDerSerializable members as the bytes
				// are copied in.
				input.CopyTo(derReader);
			}

			return ocspResponse;
		}
		catch (CryptographicException ex)
		{
			if (writer != null)
			{
				writer.WriteFormat(LogLevel.Info, "OCSP", "Unable to parse OCSP response: {0}", ex);
			}

			// Callers must handle null, since parse failures are only logged and not rethrown.
			return null;
		}
	}

	internal ValidationStatus Validate(Certificate issuer, DateTime? verificationTime, bool checkSigningTime, ILog writer)
	{
		writer = writer ?? LogWriter.Empty;
		// A zero from qltju is treated as unsupported and stops validation before any signature is
		// checked.
		if (BasicResponse.SignatureAlgorithm.qltju(false) == 0)
		{
			return ValidationStatus.UnsupportedSignatureAlgorithm;
		}

		CertificateCollection embeddedCertificates = BasicResponse.Certificates;
		// Every path through the body either returns or breaks, so it runs at most once, and a
		// break falls through to verifying with the issuer.
		while (embeddedCertificates != null && embeddedCertificates.Count > 0)
		{
			ValidationStatus result = 0;
			Certificate x509Certificate = embeddedCertificates[0];
			string[] array = x509Certificate.bdzpt();
			// Per the log, the signer needs the OCSP-signing extended key usage, and a certificate
			// listing no usages is rejected too.
			if (array == null || Array.IndexOf(array, "1.3.6.1.5.5.7.3.9") < 0)
			{
				writer.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - no OcspSigning key usage.");
				break;
			}

			if (!x509Certificate.nmoql().Equals(issuer.yxket()))
			{
				writer.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - not issued by same authority.");
				break;
			}

			// With only one embedded certificate, or when the second one does not match the issuer
			// by henaf.ydvld, the signer is checked directly against the issuer. Otherwise all
			// embedded certificates are validated as a chain with the revocation check skipped.
			if (embeddedCertificates.Count == 1 || !przdo.henaf.ydvld(issuer.cdrgx(), embeddedCertificates[1].cdrgx()))
			{
				if (!x509Certificate.fljkh(issuer))
				{
					writer.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - certificate signature is not valid.");
					break;
				}
			}
			else
			{
				Certificate[] certificates = embeddedCertificates.ToArray();
				ChainVerifier chainVerifier = new ChainVerifier(certificates);
				ValidationResult chainResult = chainVerifier.Validate(ValidationOptions.SkipRevocationCheck);
				if (!chainResult.ybbbl)
				{
					writer.WriteFormat(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - chain is not valid (0x{0:X8} - {1}).", chainResult.wuwxl, chainResult.dbeca);
					break;
				}
			}

			// Both branches only log, so the delegated signer's revocation status is never checked
			// here.
			if (x509Certificate.mfxzq("1.3.6.1.5.5.7.48.1.5") != null)
			{
				writer.Write(LogLevel.Debug, "OCSP", "Skipping revocation check of delegated OCSP signer (due to 'ocsp-nocheck' extension).");
			}
			else
			{
				AccessDescriptionCollection accessDescriptionCollection = x509Certificate.cdewy();
				CrlDistributionPointCollection certificateRevocationList = x509Certificate.ofdmm();
				writer.WriteFormat(LogLevel.Debug, "OCSP", "Skipping revocation check of delegated OCSP signer ('ocsp-nocheck' extension not found). Issued with AuthorityInfoAccess: {0}, CRL points: {1}.", (accessDescriptionCollection == null) ? "<null>" : accessDescriptionCollection.Count.ToString(), (certificateRevocationList == null) ? "<null>" : certificateRevocationList.Count.ToString());
			}

			if (!BasicResponse.VerifyData(x509Certificate))
			{
				writer.Write(LogLevel.Debug, "OCSP", "Ignoring delegated OCSP signer - response signature is not valid.");
				break;
			}

			// Times are checked only when a verification time is given, and the lower bound only
			// when checkSigningTime is set. Both failures set the same flag, so a time below omyjr
			// and one above qyktv each yield just TimeNotValid.
			if (verificationTime.HasValue)
			{
				DateTime utcTime = verificationTime.Value.ToUniversalTime();
				if (checkSigningTime && utcTime < x509Certificate.omyjr().ToUniversalTime())
				{
					result |= ValidationStatus.TimeNotValid;
				}

				if (utcTime > x509Certificate.qyktv().ToUniversalTime())
				{
					result |= ValidationStatus.TimeNotValid;
				}
			}

			return result;
		}

		// Reached when there are no embedded certificates or a delegated signer was rejected, so
		// the issuer's own signature decides the result.
		if (BasicResponse.VerifyData(issuer))
		{
			return 0;
		}

		return ValidationStatus.SignatureNotValid;
	}
}
