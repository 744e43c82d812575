using Rebex.Security.Certificates;
using Rebex.Security.Certificates.Ocsp;
using Rebex.Security.Cryptography;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// OCSP response.
	/// </summary>
	internal class OcspResponse : Asn1StructWriterBase
	{
		private Asn1Enumerated status;
		private ResponseBytesWrapper responseBytes;

		/// <summary>
		/// Gets the <see cref="OcspResponseStatus"/>.
		/// </summary>
		/// <value>The response status.</value>
		public OcspResponseStatus Status => (OcspResponseStatus)status.GetValue();

		/// <summary>
		/// Gets the basic response, if present.
		/// </summary>
		/// <value>The basic response.</value>
		internal BasicResponse BasicResponse
		{
			get { return responseBytes == null ? null : responseBytes.Response; }
		}

		internal ResponseDataAsn1 ResponseData
		{
			get { return BasicResponse == null ? null : BasicResponse.ResponseData; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OcspResponse"/> class.
		/// </summary>
		internal OcspResponse()
		{
		}

		// NOTE: response may be null by design.
		internal OcspResponse(OcspResponseStatus responseStatus, BasicResponse response)
		{
			// Only a Success status requires a body. Other statuses may carry the status alone,
			// which matches Encode writing no response bytes when the body is null.
			if (responseStatus == OcspResponseStatus.Success && response == null)
			{
				throw new ArgumentException("OcspResponse cannot be null if OcspResponseStatus.Success was specified.", "response");
			}

			status = new Asn1Enumerated((int)responseStatus);
			if (response != null)
			{
				responseBytes = new ResponseBytesWrapper(response);
			}
		}

		void Asn1StructWriterBase.Begin(Asn1Tag tag, bool isConstructed, int position)
		{
			// The outer element must be a constructed SEQUENCE; anything else fails the decode.
			Asn1Reader.CheckTag(Asn1Tag.Sequence, tag, isConstructed);
		}

		Asn1StructWriterBase Asn1StructWriterBase.CreateChild(Asn1Tag tag, bool isConstructed, int position)
		{
			// Positions other than the two handled here get no child object. The response bytes
			// arrive under explicit tag [0] and are unwrapped into ResponseBytesWrapper.
			switch (position)
			{
				case 0:
					status = new Asn1Enumerated();
					return status;
				case (0x01 << 16):
					responseBytes = new ResponseBytesWrapper();
					return new Asn1ExplicitWrapper(responseBytes, 0);
			}

			return null;
		}

		void Asn1StructWriterBase.End()
		{
			// A missing status fails the whole decode with CryptographicException. DecodeInternal
			// turns that into a null result.
			if (status == null)
			{
				throw new CryptographicException("OcspResponseStatus not found in OcspResponse.");
			}

			// This is the same rule the constructor enforces: a Success status without response
			// bytes is rejected.
			if (status.GetValue() == (int)OcspResponseStatus.Success && responseBytes == null)
			{
				throw new CryptographicException("ResponseBytes not found in OcspResponse.");
			}
		}

		/// <summary>
		/// Primitive content at this level is ignored; all data comes through the children.
		/// </summary>
		void Asn1StructWriterBase.AddData(byte[] buffer, int offset, int count)
		{
		}

		void Asn1StructWriterBase.Encode(Asn1Writer writer)
		{
			// Encoding mirrors decoding. The status is always written first, then the response
			// bytes under explicit tag [0] only when present.
			if (responseBytes == null)
			{
				writer.WriteValue(new Asn1StructWriterBase[] { status });
			}
			else
			{
				writer.WriteValue(new Asn1StructWriterBase[] { status, new Asn1ExplicitWrapper(responseBytes, 0) });
			}
		}

		/// <summary>
		/// Encodes this instance to DER format.
		/// </summary>
		/// <returns>A byte array containing the encoded response.</returns>
		public byte[] GetEncoded()
		{
			return Asn1Writer.GetBytes(this);
		}

		/// <summary>
		/// Decodes an OCSP response from the specified data.
		/// </summary>
		/// <param name="encodedResponse">The encoded response.</param>
		/// <returns>The response.</returns>
		public static OcspResponse Decode(ArrayView<byte> encodedResponse)
		{
			var response = new OcspResponse();
			// A contiguous view is decoded in place. Otherwise its segments are copied into one
			// array first.
			if (encodedResponse.IsContiguous)
			{
				Asn1Reader.DecodeRange(response, encodedResponse.Array, encodedResponse.Offset, encodedResponse.Count);
			}
			else
			{
				Asn1Reader.Decode(response, encodedResponse.ToArray());
			}

			return response;
		}

		internal static OcspResponse DecodeInternal(Stream encodedResponseStream, ICanWriteToLog log = null)
		{
			// Only CryptographicException is caught. A parse failure yields null (logged when a
			// log is given), and other exceptions propagate.
			try
			{
				var response = new OcspResponse();

				using (var reader = new Asn1Reader(response))
				{
					Asn1StreamTools.CopyToReader(encodedResponseStream, reader);
				}

				return response;
			}
			catch (CryptographicException ex)
			{
				if (log != null)
					LogTools.WriteFormat(log, LogLevel.Error, "OCSP", "Unable to parse OCSP response: {0}", ex);
				return null;
			}
		}

		// RFC 2560, 4.1.2 states that we may accept responses that do not contain nonce (assuming
		// the client has a flexible enough implementation). We, however, always use nonce. 
		public bool CheckNonce(byte[] expectedNonce)
		{
			// BasicResponse is dereferenced without a check, so call this only on a response that
			// has one. If a nonce is present, it must be an octet string equal byte-for-byte to
			// expectedNonce.
			var ext = BasicResponse.ResponseData.ResponseExtensions["1.3.6.1.5.5.7.48.1.2"];
			if (ext == null)
			{
				return true;
			}

			byte[] actualNonce;
			return ext.GetEmbeddedOctet(out actualNonce) && RebexArray.Equal(expectedNonce, actualNonce);
		}

		private SingleResponse FindSingleResponse(
			Certificate requestedCert,
			Certificate authority)
		{
			if (ResponseData == null || ResponseData.Responses == null)
			{
				// no responses to match - this can happen e.g. with OCSP based on Microsoft CryptoAPI 
				return null;
			}

			byte[] serialNumber = requestedCert.GetSerialNumber();
			// The issuer name is the encoded subject of the authority and the key is its public
			// key bytes. Both are rehashed per entry below.
			byte[] issuerName = authority.GetSubject().ToArray();
			byte[] issuerKey = authority.GetPublicKey();

			// Each entry is checked by hashing with that entry's own algorithm. Entries with an
			// unsupported algorithm are skipped, and the first match wins.
			return EnumerableTools.FirstOrDefault<SingleResponse>(ResponseData.Responses, sr =>
				HashingAlgorithm.IsSupported(sr.CertId.HashAlgorithm)
				&& RebexArray.Equal(sr.CertId.SerialNumber, serialNumber)
				&& RebexArray.Equal(sr.CertId.IssuerNameHash, HashingAlgorithm.ComputeHash(sr.CertId.HashAlgorithm, issuerName))
				&& RebexArray.Equal(sr.CertId.IssuerKeyHash, HashingAlgorithm.ComputeHash(sr.CertId.HashAlgorithm, issuerKey)));
		}

		public SingleResponse FindSingleResponse(CertID requestedCertID)
		{
			HashingAlgorithmId hashAlgorithm = requestedCertID.HashAlgorithm;

			// An unsupported algorithm returns null without scanning. ResponseData must be
			// non-null past this point.
			if (!HashingAlgorithm.IsSupported(hashAlgorithm))
			{
				return null;
			}

			// Stored hashes are compared directly. An entry hashed with a different algorithm
			// never matches, even for the same certificate.
			return EnumerableTools.FirstOrDefault<SingleResponse>(ResponseData.Responses, sr =>
				sr.CertId.HashAlgorithm == hashAlgorithm
				&& RebexArray.Equal(sr.CertId.SerialNumber, requestedCertID.SerialNumber)
				&& RebexArray.Equal(sr.CertId.IssuerNameHash, requestedCertID.IssuerNameHash)
				&& RebexArray.Equal(sr.CertId.IssuerKeyHash, requestedCertID.IssuerKeyHash));
		}

		/// <summary>
		/// Returns default(ValidationStatus) when the entry is found, its signer is acceptable, the
		/// times are within limits and no unknown critical extension is present. Otherwise it
		/// returns the first failing status. foundSingleResponse stays set once an entry matches,
		/// even when a later check fails.
		/// </summary>
		internal ValidationStatus Validate2(
			Certificate requestedCert,
			Certificate authority,
			IEnumerable<Certificate> candidateResponderCerts,
			System.DateTime? referenceTime,
			ValidationOptions options,
			ICanWriteToLog log,
			CertificateValidationCallback<Certificate, Certificate, ValidationOptions, ValidationResult> fnValidateCertChain,
			out SingleResponse foundSingleResponse)
		{
			if (requestedCert == null)
				throw new ArgumentNullException("requestedCert");

			if (authority == null)
				throw new ArgumentNullException("authority");

			log = log ?? NullLog.Instance;
			// Only the time and unknown-CA relaxations are kept from the caller. Other options
			// never reach validation of a delegated signer.
			options &= ValidationOptions.IgnoreTimeNotValid | ValidationOptions.IgnoreTimeNotNested | ValidationOptions.AllowUnknownCa;

			foundSingleResponse = FindSingleResponse(requestedCert, authority);
			if (foundSingleResponse == null)
			{
				log.Write(LogLevel.Debug, "OCSP", "OCSP response does not contain entry for the requested certificate.");
				return ValidationStatus.UnknownRev;
			}

			// RFC2560, 1) if the responder is the issued cert rather than CA or authorized responder,
			// the issuer of the cert being validated must sign the response

			Certificate responderCert;

			var responderId = ResponseData.ResponderId;
			// A responder matching the authority means the CA signed the response itself.
			// Otherwise the signer must be one of the certificates embedded in the response.
			bool isResponderCA = responderId.Matches(authority);
			if (isResponderCA)
			{
				responderCert = authority;
			}
			else
			{
				// responder is not a CA
				var responderCertCandidates = BasicResponse.Certificates;
				if (responderCertCandidates == null || responderCertCandidates.Count == 0)
				{
					log.Write(LogLevel.Debug, "OCSP", "Unable to validate OCSP response (no responder certificates).");
					return ValidationStatus.UnknownRev;
				}

				// find the responder in the responses
				responderCert = null;
				// The first embedded certificate matching the responder id is used.
				for (int i = 0; i < responderCertCandidates.Count; i++)
				{
					if (responderId.Matches(responderCertCandidates[i]))
					{
						responderCert = responderCertCandidates[i];
						break;
					}
				}

				// the name of the responder does not match
				if (responderCert == null)
				{
					log.Write(LogLevel.Debug, "OCSP", "Unable to validate OCSP response (responder certificate not found).");
					return ValidationStatus.UnknownRev;
				}
			}

			// get OCSP responder's AsymmetricKeyAlgorithm, used for signature validation
			AsymmetricKeyAlgorithm authorityKeyAlgorithm;
			try
			{
				authorityKeyAlgorithm = CertificateTools.GetPublicKeyAlgorithm(responderCert);
			}
			catch (CryptographicException ex)
			{
				LogTools.WriteError(log, LogLevel.Debug, "OCSP", "OCSP response signature cannot be validated. {0}", ex);
				return ValidationStatus.UnsupportedSignatureAlgorithm;
			}

			try
			{
				if (!BasicResponse.VerifySignature(authorityKeyAlgorithm))
					return ValidationStatus.SignatureNotValid;
			}
			catch (CryptographicException ex)
			{
				LogTools.WriteError(log, LogLevel.Debug, "OCSP",
					"OCSP response signature validation failed. {0}", ex);
				return ValidationStatus.SignatureNotValid;
			}
			finally
			{
				// The key algorithm is disposed on every path, including a false result or an
				// exception from verification.
				authorityKeyAlgorithm.Dispose();
			}

			// check that the responder cert is issued by the authority and that both were issued by the same principal
			if (!isResponderCA)
			{
				// A delegated signer must be issued by the authority's subject name, and that name
				// must also be the requested certificate's issuer.
				if (!responderCert.GetIssuer().Equals(authority.GetSubject()))
				{
					log.Write(LogLevel.Debug, "OCSP", "Delegated OCSP signer was issued by unexpected authority.");
					return ValidationStatus.UnknownRev;
				}
				else if (!responderCert.GetIssuer().Equals(requestedCert.GetIssuer()))
				{
					log.Write(LogLevel.Debug, "OCSP", "Delegated OCSP signer was issued by wrong authority.");
					return ValidationStatus.UnknownRev;
				}
			}

			// check that the OCSP responder is not the certificate being validated
			if (responderCert.GetSubject().Equals(requestedCert.GetSubject()))
			{
				log.Write(LogLevel.Debug, "OCSP", "Invalid use of delegated OCSP signer (self-revocation).");
				return ValidationStatus.UnknownRev;
			}

			// RFC2560, 2) the cert must be valid (check common things - usage), recursively

			// get the values which need to be checked
			var usage = responderCert.GetIntendedUsage();
			bool extendedUsageIsCritical;
			string[] extendedUsages = responderCert.GetExtendedUsage(out extendedUsageIsCritical);
			ValidationResult res;
			CertificateChain certChain;
			Certificate authorityCert;

			// A CA responder needs CRL signing usage and no critical extended usage. A delegated
			// signer needs digital signature usage plus the OCSP signing extended usage.
			if (isResponderCA)
			{
				// check for a CA signing certificate
				if ((usage & KeyUses.CrlSign) == 0)
				{
					log.Write(LogLevel.Debug, "OCSP", "Invalid use of OCSP signer (no CrlSigning usage).");
					return ValidationStatus.UnknownRev;
				}

				if (extendedUsageIsCritical)
				{
					log.Write(LogLevel.Debug, "OCSP", "OCSP signer uses unsupported critical extension (Extended Usage).");
					return ValidationStatus.UnknownRev;
				}
			}
			else
			{
				// check for a delegated OCSP signing certificate
				if ((usage & KeyUses.DigitalSignature) == 0)
				{
					log.Write(LogLevel.Debug, "OCSP", "Invalid use of OCSP signer (no DigitalSignature usage).");
					return ValidationStatus.UnknownRev;
				}
				else if (extendedUsages == null || Array.IndexOf(extendedUsages, "1.3.6.1.5.5.7.3.9") < 0)
				{
					log.Write(LogLevel.Debug, "OCSP", "Invalid use of delegated OCSP signer (no OcspSigning usage).");
					return ValidationStatus.UnknownRev;
				}

				// With the ocsp-nocheck extension, the signer's chain is validated without its own
				// revocation check.
				if (EnumerableTools.Any<CertificateExtension>(responderCert.Extensions, ext => ext.Oid == "1.3.6.1.5.5.7.48.1.5"))
				{
					log.Write(LogLevel.Debug, "OCSP", "Skipping revocation check of delegated OCSP signer (due to 'ocsp-nocheck' extension).");
					options |= ValidationOptions.SkipRevocationCheck;
				}
				else
				{
					log.Write(LogLevel.Debug, "OCSP", "Delegated OCSP signer does not have 'ocsp-nocheck' extension.");
				}

				// check -now validate- the certificate
				log.Write(LogLevel.Debug, "OCSP", "Checking validity of delegated OCSP signer.");
				if (fnValidateCertChain != null)
				{
					// A supplied callback replaces chain building entirely, including the check
					// below that the chain's issuer carries the authority's key.
					res = fnValidateCertChain(responderCert, authority, options);
				}
				else
				{
					using (var store = new CertificateStore())
					{
						// The authority, the certificates embedded in the response and the
						// caller's candidates are all offered as possible chain members.
						store.Add(authority);
						if (BasicResponse.Certificates != null)
							store.AddRange(BasicResponse.Certificates);
						if (candidateResponderCerts != null)
							store.AddRange(candidateResponderCerts);

						res = CertificateChain.BuildChain(CertificateChainEngine.Auto, responderCert, store, null, options | ValidationOptions.DelegatedOcspSigner);

						certChain = res.ConstructedChain;
						// Entry [1] is the signer's issuer as built. It must carry the same public
						// key as the authority, not just the same name.
						authorityCert = certChain != null && certChain.Count >= 2 ? certChain[1] : null;
						if (authorityCert == null)
						{
							log.Write(LogLevel.Debug, "OCSP", "Delegated OCSP signer chain cannot be resolved.");
							return ValidationStatus.UnknownRev;
						}

						if (!RebexArray.Equal(authority.GetPublicKey(), authorityCert.GetPublicKey()))
						{
							log.Write(LogLevel.Debug, "OCSP", "Delegated OCSP signer is signed by an unexpected authority.");
							return ValidationStatus.UnknownRev;
						}
					}
				}

				if (!res.Valid)
				{
					LogTools.WriteFormat(log, LogLevel.Debug, "OCSP",
						"Delegated OCSP signer validation status: {0}.", res.Status);

					// Only trust failures are passed through; any other signer failure becomes
					// UnknownRev. For example, NotTrusted | TimeNotValid returns NotTrusted.
					var filterBits = res.Status & (ValidationStatus.RootNotTrusted | ValidationStatus.ExplicitDistrust | ValidationStatus.NotTrusted);
					if (filterBits == 0)
						return ValidationStatus.UnknownRev;

					return filterBits;
				}
			}

			// RFC 2560, 5.2.5)  OCSP response is not before it has been issued

			System.DateTime responseUtcTime = DateTimeTools.ToUtc(foundSingleResponse.ThisUpdate);
			LogTools.WriteFormat(log, LogLevel.Verbose, "OCSP",
				"OCSP response issued at {0:yyyy-MM-dd HH:mm:ss} UTC.", responseUtcTime);

			System.DateTime issuerEffectiveUtcTime = DateTimeTools.ToUtc(responderCert.GetEffectiveDate());
			System.DateTime issuerExpirationUtcTime = DateTimeTools.ToUtc(responderCert.GetExpirationDate());

			// thisUpdate must fall within the signer certificate's validity, with both ends
			// inclusive.
			if (responseUtcTime < issuerEffectiveUtcTime || responseUtcTime > issuerExpirationUtcTime)
			{
				log.Write(LogLevel.Debug, "OCSP", "Invalid OCSP response (issued outside validity of the OCSP signer).");
				return ValidationStatus.TimeNotValid;
			}

			// if a reference time is given, validate this OCSP response with respect to
			// the reference time and a defined time delta

			if (referenceTime.HasValue)
			{
				referenceTime = DateTimeTools.ToUtc(referenceTime.Value);
				// The age limit applies even when IgnoreTimeNotValid is set. For example,
				// thisUpdate at noon on day 1 with a reference time of noon on day 12 is more than
				// 10 days old and fails.
				if (referenceTime.Value > responseUtcTime + MaxResponseAge)
				{
					LogTools.WriteFormat(log, LogLevel.Debug, "OCSP",
						"OCSP response is too old (issued at {0:yyyy-MM-dd HH:mm:ss} UTC).", responseUtcTime);
					return ValidationStatus.TimeNotValid;
				}

				if ((options & ValidationOptions.IgnoreTimeNotValid) == 0)
				{
					// Future issue times are tolerated up to ClockSkew. A response stamped 4
					// minutes after the reference time passes; one stamped 6 minutes after fails.
					if (referenceTime.Value + ClockSkew < responseUtcTime)
					{
						log.Write(LogLevel.Debug, "OCSP", "Invalid OCSP response (issued in the future).");
						return ValidationStatus.TimeNotValid;
					}
				}
			}

			var responseNextUpdate = foundSingleResponse.NextUpdate;
			var responseNextUpdateUtc = responseNextUpdate.HasValue ? DateTimeTools.ToUtc(responseNextUpdate.Value) : (System.DateTime?)null;
			// Without nextUpdate, both the ordering check and the expiry check are skipped.
			if (responseNextUpdateUtc.HasValue)
			{
				LogTools.WriteFormat(log, LogLevel.Verbose, "OCSP",
					"OCSP response expires at {0:yyyy-MM-dd HH:mm:ss} UTC.", responseNextUpdateUtc.Value);

				// RFC 2560, 5.2.5) "nextUpdate" must be greater than "producedAt"

				if (responseNextUpdateUtc.Value <= responseUtcTime)
				{
					log.Write(LogLevel.Debug, "OCSP", "Invalid OCSP response (inconsistent time validity).");
					return ValidationStatus.TimeNotValid;
				}

				// Expiry allows ClockSkew of grace. A reference time at exactly nextUpdate plus 5
				// minutes already fails.
				if (referenceTime.HasValue)
				{
					// RFC 2560, 3.2) a responder  SHOULD NOT issue responses with nextUpdate values which precede the current time ("expired" response).

					if (referenceTime.Value >= responseNextUpdateUtc.Value + ClockSkew)
					{
						LogTools.WriteFormat(log, LogLevel.Debug, "OCSP",
							"OCSP response has expired at {0:yyyy-MM-dd HH:mm:ss} UTC.", responseNextUpdateUtc.Value);
						return ValidationStatus.TimeNotValid;
					}
				}
			}

			// RFC 2560, 6.4) nonce is currently the only extension supported in responses
			// (we do not support any kind of archive cutoff)

			if (!CheckExtensions(ResponseData.ResponseExtensions, true, log))
				return ValidationStatus.UnknownRev;

			// A nonce is allowed only among response-level extensions. Inside an entry it counts
			// like any other extension and fails only if it is critical.
			if (!CheckExtensions(foundSingleResponse.SingleResponseExtensions, false, log))
				return ValidationStatus.UnknownRev;

			// The default value means every check passed.
			return default(ValidationStatus);
		}

		private bool CheckExtensions(OcspExtensionCollection extensions, bool allowNonce, ICanWriteToLog log)
		{
			foreach (var ext in extensions)
			{
				if (allowNonce && ext.Oid == "1.3.6.1.5.5.7.48.1.2")
				{
					byte[] nonceValue;
					// A nonce must decode as an octet string of 1 to 128 bytes. Its value is
					// compared only in CheckNonce.
					if (ext.GetEmbeddedOctet(out nonceValue) && nonceValue.Length >= 1 && nonceValue.Length <= 128)
						continue;

					log.Write(LogLevel.Debug, "OCSP", "OCSP response contains an invalid nonce.");
					return false;
				}
				// Unknown extensions that are not critical are ignored.
				if (ext.Critical)
				{
					LogTools.WriteFormat(log, LogLevel.Debug, "OCSP", "OCSP response contains unknown critical extension {0}.", ext.Oid);
					return false;
				}
			}

			return true;
		}

		internal RevocationInformation Validate(CertificateChain certChain, ValidationOptions options, ICanWriteToLog log)
		{
			log = log ?? NullLog.Instance;
			var clientCert = certChain.LeafCertificate;
			// A self-signed leaf has no issuer to ask, so no revocation information is returned.
			if (clientCert.IsSelfSigned)
			{
				log.Write(LogLevel.Debug, "OCSP",
					"OCSP response not expected for self-signed certificates.");
				return null;
			}

			// Entry [1] of the chain is taken as the leaf's issuer, so a chain of one certificate
			// cannot be checked.
			var authority = certChain.Count >= 2 ? certChain[1] : null;
			if (authority == null)
			{
				log.Write(LogLevel.Debug, "OCSP",
					"Cannot validate OCSP response due to missing certificate authority.");
				return null;
			}

			// IgnoreTimeNotValid drops the reference time, which turns off the age, future and
			// expiry checks in Validate2. Otherwise the current UTC time is used.
			System.DateTime? referenceTime = (options & ValidationOptions.IgnoreTimeNotValid) != 0 ? null : (System.DateTime?)System.DateTime.UtcNow;
			SingleResponse foundResponse;
			// The chain itself is passed as the candidate responder certificates.
			var verificationStatus = Validate2(clientCert, authority, certChain, referenceTime, options, log, null, out foundResponse);
			// Any validation failure yields null rather than a revocation status, so the cause
			// appears only in the log.
			if (verificationStatus != default(ValidationStatus))
			{
				LogTools.WriteFormat(log, LogLevel.Debug, "OCSP", "OCSP verification status: {0}.", verificationStatus);
				return null;
			}

			var revInfo = foundResponse.RevocationInfo;
			LogTools.WriteFormat(log, LogLevel.Debug, "OCSP", "OCSP revocation status: {0}.", revInfo.RevocationStatus);
			return revInfo;
		}

		/// <summary>
		/// The maximum age of an OCSP response relative to its reference time (which, by default, is the time of verification).
		/// </summary>
		internal static readonly System.TimeSpan MaxResponseAge = System.TimeSpan.FromDays(10);

		/// <summary>
		/// The tolerance allowed when comparing the issue and expiration times of an OCSP response with its reference time.
		/// </summary>
		internal static readonly System.TimeSpan ClockSkew = System.TimeSpan.FromMinutes(5);
	}
}
