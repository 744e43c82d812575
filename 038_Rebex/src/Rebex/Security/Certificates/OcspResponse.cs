/*
 * Decodes and encodes an OCSP response as an ASN.1 sequence of a status enumeration followed by
 * optional response bytes, and checks that response against a certificate and its issuing
 * authority. Decoding runs through the IAsn1Attachable callbacks: CreateElement builds the two
 * child elements by tag and AfterDecoding rejects incomplete results. Verify finds the single
 * response for the certificate, identifies the signer from the responder name, checks the
 * signature, the signer's usages and chain, the time window and the extensions, and returns 0 only
 * when every check passes. ValidateSynchronously runs Verify on a chain's leaf, with the next
 * chain element as the authority, and yields the revocation status.
 */
using System;

namespace Rebex.Security.Certificates
{
	#region using

	using System.Collections.Generic;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using System.IO;
	using System.Diagnostics;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates.Asn1;
	using Rebex.Security.Certificates.Ocsp;
	using Rebex.Security.Certificates.Ocsp.Asn1;

	#endregion

	/// <summary>
	/// Represents Online Certificate Status Protocol (OCSP) response.
	/// </summary>
	internal class OcspResponse : IAsn1Attachable
	{
		#region static data

		/// <summary>
		/// Used as the log category for every message written by this class.
		/// </summary>
		private const string Tag = "OCSP";

		private const string NonceOid = "1.3.6.1.5.5.7.48.1.2";

		private const string OcspApplicationPolicyOid = "1.3.6.1.5.5.7.3.9";

		private const string OcspNoCheckExtensionOid = "1.3.6.1.5.5.7.48.1.5";

		/// <summary>
		/// Maximum age of response to be accepted (10 days).
		/// </summary>
		internal static readonly TimeSpan MaximumAge = TimeSpan.FromDays(10);

		/// <summary>
		/// Maximum amount of time response timestamp can be in future (5 minutes).
		/// </summary>
		internal static readonly TimeSpan AllowedTimeIntervalInFuture = TimeSpan.FromMinutes(5);

		#endregion

		#region fields

		/// <summary>
		/// Set by the status constructor or by CreateElement for tag 0. AfterDecoding rejects a
		/// decoded response where it is still null.
		/// </summary>
		private Asn1Enumerated m_responseStatus;
		/// <summary>
		/// Optional body. When it is null, BasicResponse and ResponseData both return null and
		/// Encode writes the status alone.
		/// </summary>
		private OcspResponseBytes m_responseBytes;

		#endregion

		#region public members

		/// <summary>
		/// Gets <see cref="OcspResponseStatus"/> code.
		/// </summary>
		/// <value>
		/// A status code.
		/// </value>
		public OcspResponseStatus Status
		{
			// The raw enumerated value is cast without a range check, so an unknown status code
			// still yields an OcspResponseStatus value.
			get { return (OcspResponseStatus)m_responseStatus.GetValue(); }
		}

		#endregion

		#region internals

		internal OcspBasicResponse BasicResponse
		{
			// Null-propagating chain: no response bytes means no basic response, and ResponseData
			// below follows the same pattern.
			get { return m_responseBytes == null ? null : m_responseBytes.BasicResponse; }
		}

		internal OcspResponseData ResponseData
		{
			get { return BasicResponse == null ? null : BasicResponse.ResponseData; }
		}
		#endregion

		#region constructors

		internal OcspResponse()
		{
		}

		internal OcspResponse(OcspResponseStatus status, OcspBasicResponse response)
		{
			// A success status must carry a body. Other statuses may be built without one, and the
			// body is then left out of the encoding.
			if (status == OcspResponseStatus.Success && response == null)
				throw new ArgumentException("OcspResponse cannot be null if OcspResponseStatus.Success was specified.", "response");

			this.m_responseStatus = new Asn1Enumerated((int)status);

			if (response != null)
				this.m_responseBytes = new OcspResponseBytes(response);
		}

		#endregion

		#region IAsn1Attachable

		void IAsn1Attachable.Attach(Asn1DecoderReader reader, bool required, int tag)
		{
			// Tells the decoder that this element is a SEQUENCE. Its children are then requested
			// one by one through CreateElement.
			Asn1Decoder.Attach(Asn1DecoderReader.Sequence, reader, required);
		}

		IAsn1Attachable IAsn1Attachable.CreateElement(Asn1DecoderReader reader, bool required, int tag)
		{
			// The element created here is stored in a field, so the decoder fills the field
			// directly. Returning null makes the decoder skip any other tag.
			switch (tag)
			{
				case 0:
					m_responseStatus = new Asn1Enumerated();
					return m_responseStatus;
				// The response bytes arrive inside a context tag 0 wrapper. The wrapper is handed
				// to the decoder, while the inner object is kept in the field.
				case 65536:
					m_responseBytes = new OcspResponseBytes();
					return new Asn1Context(m_responseBytes, 0);
				default:
					// unknown tags are ignored
					return null;
			}
		}

		void IAsn1Attachable.AfterDecoding()
		{
			// Status is mandatory, and without it the Status getter would have nothing to read.
			if (m_responseStatus == null)
				throw new System.Security.Cryptography.CryptographicException("OcspResponseStatus not found in OcspResponse.");

			// Mirrors the constructor rule: a status value of 0 without a body is rejected.
			if (m_responseStatus.GetValue() == 0 && m_responseBytes == null)
				throw new System.Security.Cryptography.CryptographicException("ResponseBytes not found in OcspResponse.");
		}

		void IAsn1Attachable.Write(byte[] buffer, int offset, int count)
		{
		}

		#endregion

		#region IAsn1Codable

		void IAsn1Attachable.Encode(Asn1Encoder encoder)
		{
			// Encoding mirrors decoding, with the body wrapped in context tag 0 only when present,
			// so a parsed response re-encodes with the same structure.
			if (m_responseBytes == null)
			{
				encoder.Sequence(m_responseStatus);
			}
			else
			{
				encoder.Sequence(
					m_responseStatus,
					new Asn1Context(m_responseBytes, 0)
				);
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// Gets encoded OCSP response.
		/// </summary>
		/// <returns>
		/// An array of <see cref="System.Byte"/> that contains the encoded request.
		/// </returns>
		public byte[] GetBytes()
		{
			// The encoder walks the object through IAsn1Attachable.Encode.
			return Asn1Encoder.GetBytes(this);
		}

		#endregion

		#region internal methods

		/// <summary>
		/// Unlike the Stream overload, decoding errors here propagate to the caller instead of
		/// producing null.
		/// </summary>
		public static OcspResponse Parse(ArraySlice<byte> ocspResponseBytes)
		{
			var response = new OcspResponse();
			// A slice backed by an array is decoded in place using its offset and count. Otherwise
			// the slice is first turned into an array.
			if (ocspResponseBytes.HasArray)
				Asn1Decoder.Decode(response, ocspResponseBytes.Array, ocspResponseBytes.Offset, ocspResponseBytes.Count);
			else
				Asn1Decoder.Decode(response, ocspResponseBytes.ToArray());
			return response;
		}

		internal static OcspResponse Parse(Stream response, Log log = null)
		{
			// Only CryptographicException is caught. It is logged when a log is given and turned
			// into a null result, and any other exception type propagates.
			try
			{
				var decoded = new OcspResponse();
				using (var decoder = new Asn1Decoder(decoded))
				{
					Asn1StreamDecoder.Decode(response, decoder);
				}
				return decoded;
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				if (log != null)
					log.Write(LogLevel.Error, Tag, "Unable to parse OCSP response: {0}", ex);
				return null;
			}
		}

		/// <summary>
		/// A response without a nonce passes. A present nonce must decode as octet-string content
		/// and equal the requested bytes.
		/// </summary>
		public bool VerifyNonce(byte[] requestNonce)
		{
			// if response does not contain nonce, allow it
			Asn1Extension nonceExtension = BasicResponse.ResponseData.ResponseExtensions[NonceOid];
			if (nonceExtension == null)
				return true;

			byte[] responseNonce;
			return nonceExtension.GetExtnValueAsOctetStringContent(out responseNonce)
				   && CryptoUtils.AreEqual(requestNonce, responseNonce);
		}

		/// <summary>
		/// Each entry's hashes are recomputed with that entry's own hash algorithm over the
		/// authority's subject and public key. Entries using unsupported algorithms are skipped,
		/// and the first full match wins.
		/// </summary>
		private EncapsulatedSingleResponse FindMatchingSingleResponse(Certificate currentCert, Certificate authority)
		{
			if (ResponseData == null || ResponseData.Responses == null)
				return null;

			byte[] serialNumber = currentCert.GetSerialNumber();
			byte[] issuerName = authority.GetSubject().ToArray();
			byte[] issuerPublicKey = authority.GetPublicKey();
			return ResponseData.Responses.FirstOrDefault(r =>
				HashingAlgorithm.IsSupported(r.CertId.HashAlgorithm)
				&& CryptoUtils.AreEqual(r.CertId.SerialNumber, serialNumber)
				&& CryptoUtils.AreEqual(r.CertId.IssuerNameHash, HashingAlgorithm.ComputeHash(r.CertId.HashAlgorithm, issuerName))
				&& CryptoUtils.AreEqual(r.CertId.IssuerKeyHash, HashingAlgorithm.ComputeHash(r.CertId.HashAlgorithm, issuerPublicKey)));
		}

		/// <summary>
		/// Finds response for the certificate specified.<para/>
		/// The identification algorithm used is HashAlgorithm.<see cref="OcspCertId.HashAlgorithm"/>
		/// </summary>
		/// <param name="certIdForCurrentCert">The certificate ID.</param>
		/// <returns>OCSP response.</returns>
		public EncapsulatedSingleResponse FindMatchingSingleResponse(OcspCertId certIdForCurrentCert)
		{
			// Unlike the certificate-based overload, this compares precomputed hashes, so an entry
			// matches only if it uses exactly the same hash algorithm as the given ID.
			HashingAlgorithmId hashAlgorithm = certIdForCurrentCert.HashAlgorithm;

			// the hash algorithm used to form the issuerNameHash and issuerKeyHash values must be supported
			if (!HashingAlgorithm.IsSupported(hashAlgorithm))
				return null;

			if (ResponseData == null || ResponseData.Responses == null)
				return null;

			return ResponseData.Responses.FirstOrDefault(r =>
				r.CertId.HashAlgorithm == hashAlgorithm
				&& CryptoUtils.AreEqual(r.CertId.SerialNumber, certIdForCurrentCert.SerialNumber)
				&& CryptoUtils.AreEqual(r.CertId.IssuerNameHash, certIdForCurrentCert.IssuerNameHash)
				&& CryptoUtils.AreEqual(r.CertId.IssuerKeyHash, certIdForCurrentCert.IssuerKeyHash));
		}

		/// <summary>
		/// Returns 0 when the response is usable for requestedCert, and otherwise the first failing
		/// status. matchingResponse is set whenever an entry was found, even if a later check
		/// fails.
		/// </summary>
		internal ValidationStatus Verify(Certificate requestedCert, Certificate authority, IEnumerable<Certificate> extraCertificates, DateTime? validationTime, ValidationOptions validationOptions, Log log, Func<Certificate, Certificate, ValidationOptions, ValidationResult> validationOverrideCb, out EncapsulatedSingleResponse matchingResponse)
		{
			if (requestedCert == null)
				throw new ArgumentNullException("requestedCert");

			if (authority == null)
				throw new ArgumentNullException("authority");

			log = log ?? Log.DefaultLog;
			// Only these three flags are kept from the caller. SkipRevocationCheck, for example,
			// is dropped here and is added back only for an ocsp-nocheck signer.
			validationOptions &= ValidationOptions.IgnoreTimeNotValid | ValidationOptions.IgnoreTimeNotNested | ValidationOptions.AllowUnknownCa;

			// find single response for the given certificate
			matchingResponse = FindMatchingSingleResponse(requestedCert, authority);
			if (matchingResponse == null)
			{
				log.Write(LogLevel.Debug, Tag, "OCSP response does not contain entry for the requested certificate.");
				return ValidationStatus.UnknownRev;
			}

			Certificate signerCert;
			Name signerCertSubject = ResponseData.ResponderID;
			// The responder name decides the trust path. If it matches the authority, the
			// authority signed the response directly. Otherwise a delegated signer must be found
			// among the certificates embedded in the response.
			bool ocspCertIsAuthority = signerCertSubject.Matches(authority);
			if (ocspCertIsAuthority)
			{
				// OCSP signer is the (root) authority
				signerCert = authority;
			}
			else
			{
				// Find the subject of the ocsp response amongst the certificates provided in the response.
				var extraCertificatesLocal = BasicResponse.ExtraCertificates;
				if (extraCertificatesLocal == null || extraCertificatesLocal.Count == 0)
				{
					log.Write(LogLevel.Debug, Tag, "Unable to validate OCSP response (no responder certificates).");
					return ValidationStatus.UnknownRev;
				}

				signerCert = null;
				// The first embedded certificate whose subject matches the responder name is
				// taken, and later matches are ignored.
				for (int i = 0; i < extraCertificatesLocal.Count; i++)
				{
					if (signerCertSubject.Matches(extraCertificatesLocal[i]))
					{
						signerCert = extraCertificatesLocal[i];
						break;
					}
				}

				if (signerCert == null)
				{
					log.Write(LogLevel.Debug, Tag, "Unable to validate OCSP response (responder certificate not found).");
					return ValidationStatus.UnknownRev;
				}
			}

			// verify ocsp response signature
			AsymmetricKeyAlgorithm responsePublicKey;
			try
			{
				// Failing to build a key from the signer certificate is reported as an unsupported
				// algorithm rather than a bad signature.
				responsePublicKey = signerCert.CreatePublicKey();
			}
			catch (CryptographicException ex)
			{
				log.Write(LogLevel.Debug, Tag, "OCSP response signature cannot be validated. {0}", ex);
				return ValidationStatus.UnsupportedSignatureAlgorithm;
			}

			try
			{
				if (!BasicResponse.VerifySignature(responsePublicKey))
					return ValidationStatus.SignatureNotValid;
			}
			catch (CryptographicException ex)
			{
				log.Write(LogLevel.Debug, Tag, "OCSP response signature validation failed. {0}", ex);
				return ValidationStatus.SignatureNotValid;
			}
			finally
			{
				// The key is disposed on every path, including the early return for a bad
				// signature.
				responsePublicKey.Dispose();
			}

			// A delegated signer must be issued by the authority itself and share the requested
			// certificate's issuer. Both are compared by name.
			if (!ocspCertIsAuthority)
			{
				// Signer's issuer must match issuer of the certificate being verified
				// and check that the signer is actually registered by authority to perform validation services
				if (!signerCert.GetIssuer().Equals(authority.GetSubject()))
				{
					log.Write(LogLevel.Debug, Tag, "Delegated OCSP signer was issued by unexpected authority.");
					return ValidationStatus.UnknownRev;
				}
				if (!signerCert.GetIssuer().Equals(requestedCert.GetIssuer()))
				{
					log.Write(LogLevel.Debug, Tag, "Delegated OCSP signer was issued by wrong authority.");
					return ValidationStatus.UnknownRev;
				}
			}

			// Applies to both paths: a certificate cannot be vouched for by a signer with the same
			// subject.
			if (signerCert.GetSubject().Equals(requestedCert.GetSubject()))
			{
				log.Write(LogLevel.Debug, Tag, "Invalid use of delegated OCSP signer (self-revocation).");
				return ValidationStatus.UnknownRev;
			}

			// check OCSP certificate's intended usage
			KeyUses certUsage = signerCert.GetIntendedUsage();
			string[] certEnhancedUsages = signerCert.GetExtendedUsage(out var hasUnsupportedEnhancedUsages);
			// Usage rules differ by path. An authority signer needs CrlSign and no unsupported
			// extended usages. A delegated signer needs DigitalSignature and the OCSP signing
			// extended usage.
			if (ocspCertIsAuthority)
			{
				if ((certUsage & KeyUses.CrlSign) == 0)
				{
					log.Write(LogLevel.Debug, Tag, "Invalid use of OCSP signer (no CrlSigning usage).");
					return ValidationStatus.UnknownRev;
				}
				if (hasUnsupportedEnhancedUsages)
				{
					log.Write(LogLevel.Debug, Tag, "OCSP signer uses unsupported critical extension (Extended Usage).");
					return ValidationStatus.UnknownRev;
				}
			}
			else
			{
				if ((certUsage & KeyUses.DigitalSignature) == 0)
				{
					log.Write(LogLevel.Debug, Tag, "Invalid use of OCSP signer (no DigitalSignature usage).");
					return ValidationStatus.UnknownRev;
				}
				if (certEnhancedUsages == null || Array.IndexOf(certEnhancedUsages, OcspApplicationPolicyOid) < 0)
				{
					log.Write(LogLevel.Debug, Tag, "Invalid use of delegated OCSP signer (no OcspSigning usage).");
					return ValidationStatus.UnknownRev;
				}

				// check for ocsp-noCheck derivative
				bool noCheckOnSigner = signerCert.Extensions.Any(p => p.Oid == OcspNoCheckExtensionOid);
				// With ocsp-nocheck, revocation checking is turned off for the signer's own chain
				// validation below. Without it, that validation runs with revocation checks unless
				// other options disable them.
				if (noCheckOnSigner)
				{
					log.Write(LogLevel.Debug, Tag, "Skipping revocation check of delegated OCSP signer (due to 'ocsp-nocheck' extension).");
					validationOptions |= ValidationOptions.SkipRevocationCheck;
				}
				else
				{
					log.Write(LogLevel.Debug, Tag, "Delegated OCSP signer does not have 'ocsp-nocheck' extension.");
				}

				// check that the OCSP signer certificate is signed by the correct provider
				log.Write(LogLevel.Debug, Tag, "Checking validity of delegated OCSP signer.");

				ValidationResult signerValidationResult;

				// A callback replaces chain building entirely, so the parent public-key comparison
				// below is skipped on this path.
				if (validationOverrideCb != null)
				{
					signerValidationResult = validationOverrideCb(signerCert, authority, validationOptions);
				}
				else
				{
					// The store offers the authority, the response's embedded certificates and the
					// caller's extra certificates as candidates for the signer chain.
					using (CertificateStore storeForSignerChain = new CertificateStore())
					{
						storeForSignerChain.Add(authority);
						if (BasicResponse.ExtraCertificates != null)
							storeForSignerChain.AddRange(BasicResponse.ExtraCertificates);
						if (extraCertificates != null)
							storeForSignerChain.AddRange(extraCertificates);

						// note that signature check is skipped here because it was already verified some time before
						signerValidationResult = CertificateChain.Build(
							CertificateChainEngine.Auto,
							signerCert,
							storeForSignerChain,
							null,
							validationOptions | ValidationOptions.InternalRootSkipSignatureValidation);

						CertificateChain chain = signerValidationResult.ConstructedChain;
						// chain[1] is the signer's direct parent. A chain of one element, or no
						// chain at all, cannot prove who issued the signer.
						Certificate parent = (chain != null && chain.Count >= 2) ? chain[1] : null;
						if (parent == null)
						{
							log.Write(LogLevel.Debug, Tag, "Delegated OCSP signer chain cannot be resolved.");
							return ValidationStatus.UnknownRev;
						}

						// Names were compared earlier, and this also requires the same key, so a
						// different certificate sharing the authority's name is rejected.
						if (!CryptoUtils.AreEqual(authority.GetPublicKey(), parent.GetPublicKey()))
						{
							log.Write(LogLevel.Debug, Tag, "Delegated OCSP signer is signed by an unexpected authority.");
							return ValidationStatus.UnknownRev;
						}
					}
				}

				if (!signerValidationResult.Valid)
				{
					log.Write(LogLevel.Debug, Tag, "Delegated OCSP signer validation status: {0}.", signerValidationResult.Status);
					// the OCSP-specific statuses (like InvalidUse) should never be returned at this moment, return UnknownRev
					ValidationStatus aux = signerValidationResult.Status & (ValidationStatus.RootNotTrusted | ValidationStatus.ExplicitDistrust | ValidationStatus.NotTrusted);
					return aux == 0 ? ValidationStatus.UnknownRev : aux;
				}
			}

			// The single response's ThisUpdate serves as the issue time for all time checks below,
			// and it must fall within the signer certificate's validity period.
			DateTime producedAt = matchingResponse.ThisUpdate.SafeConvertToUtcDateTime();
			log.Write(LogLevel.Verbose, Tag, "OCSP response issued at {0:yyyy-MM-dd HH:mm:ss} UTC.", producedAt);

			if (producedAt < signerCert.GetEffectiveDate().SafeConvertToUtcDateTime() || producedAt > signerCert.GetExpirationDate().SafeConvertToUtcDateTime())
			{
				log.Write(LogLevel.Debug, Tag, "Invalid OCSP response (issued outside validity of the OCSP signer).");
				return ValidationStatus.TimeNotValid;
			}

			// validation timestamp validation
			if (validationTime != null)
			{
				// Age check: for a response issued at time T, any validation time later than T
				// plus 10 days is rejected.
				validationTime = validationTime.Value.SafeConvertToUtcDateTime();

				// response too old
				if (validationTime > producedAt.Add(MaximumAge))
				{
					log.Write(LogLevel.Debug, Tag, "OCSP response is too old (issued at {0:yyyy-MM-dd HH:mm:ss} UTC).", producedAt);
					return ValidationStatus.TimeNotValid;
				}

				// response comes from the future
				if ((validationOptions & ValidationOptions.IgnoreTimeNotValid) == 0)
				{
					// Tolerates clock skew. With validation time V, a response issued at V plus 4
					// minutes passes, and one issued at V plus 6 minutes fails.
					DateTime validationDay = validationTime.Value;
					if (validationDay.Add(AllowedTimeIntervalInFuture) < producedAt)
					{
						log.Write(LogLevel.Debug, Tag, "Invalid OCSP response (issued in the future).");
						return ValidationStatus.TimeNotValid;
					}
				}
			}

			// nextUpdate re validation timestamp
			DateTime? nextUpdate = matchingResponse.NextUpdate.HasValue ? matchingResponse.NextUpdate.Value.SafeConvertToUtcDateTime() : (DateTime?)null; // nextUpdate is optional
			// NextUpdate must lie strictly after the issue time, so an equal value is rejected as
			// inconsistent.
			if (nextUpdate != null)
			{
				log.Write(LogLevel.Verbose, Tag, "OCSP response expires at {0:yyyy-MM-dd HH:mm:ss} UTC.", nextUpdate.Value);
				if (nextUpdate <= producedAt)
				{
					log.Write(LogLevel.Debug, Tag, "Invalid OCSP response (inconsistent time validity).");
					return ValidationStatus.TimeNotValid;
				}

				// Expiry also allows the 5-minute margin. With nextUpdate N, validating at N plus
				// 4 minutes passes, and validating at exactly N plus 5 minutes fails because the
				// comparison is inclusive.
				if (validationTime != null)
				{
					// response expired before validation time
					if (validationTime >= nextUpdate.Value.Add(AllowedTimeIntervalInFuture))
					{
						log.Write(LogLevel.Debug, Tag, "OCSP response has expired at {0:yyyy-MM-dd HH:mm:ss} UTC.", nextUpdate.Value);
						return ValidationStatus.TimeNotValid;
					}
				}
			}

			// verify response extensions
			if (!VerifyExtensions(ResponseData.ResponseExtensions, true, log))
				return ValidationStatus.UnknownRev;

			// verify single response extensions
			if (!VerifyExtensions(matchingResponse.SingleResponseExtensions, false, log))
				return ValidationStatus.UnknownRev;

			// 0 carries no status flags and means every check passed.
			return 0;
		}

		/// <summary>
		/// Returns false on the first bad extension. Non-critical unknown extensions are ignored.
		/// The nonce is checked only when checkNonce is set and must be 1 to 128 bytes long. When
		/// checkNonce is off, a critical nonce counts as an unknown critical extension.
		/// </summary>
		private bool VerifyExtensions(Asn1ExtensionCollection responseExtensions, bool checkNonce, Log log)
		{
			// check for unknown critical extensions
			foreach (Asn1Extension ext in responseExtensions)
			{
				if (checkNonce && ext.Oid == NonceOid)
				{
					byte[] nonce;

					// RFC 2560 Appendix 3.1.
					if (!(ext.GetExtnValueAsOctetStringContent(out nonce) && nonce.Length >= 1 && nonce.Length <= 128))
					{
						log.Write(LogLevel.Debug, Tag, "OCSP response contains an invalid nonce.");
						return false;
					}
				}
				else if (ext.Critical)
				{
					log.Write(LogLevel.Debug, Tag, "OCSP response contains unknown critical extension {0}.", ext.Oid);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns null when the leaf is self-signed, has no authority in the chain, or fails
		/// Verify, and returns the certificate's status from the matching entry otherwise.
		/// </summary>
		internal OcspStatus ValidateSynchronously(CertificateChain chain, ValidationOptions validationOptions, Log log)
		{
			log = log ?? Log.DefaultLog;

			// do level-specific checks of the leaf
			Certificate leaf = chain.LeafCertificate;

			// do not validate ocsp response for self-signed certs
			if (leaf.IsSelfSigned)
			{
				log.Write(LogLevel.Debug, Tag, "OCSP response not expected for self-signed certificates.");
				return null;
			}

			// find the authoritative cert
			Certificate authorityCert = chain.Count >= 2 ? chain[1] : null;
			if (authorityCert == null)
			{
				log.Write(LogLevel.Debug, Tag, "Cannot validate OCSP response due to missing certificate authority.");
				return null;
			}

			// get the current time
			DateTime? validationTime = ((validationOptions & ValidationOptions.IgnoreTimeNotValid) != 0) ? null : (DateTime?)DateTime.UtcNow;

			EncapsulatedSingleResponse ocspResponse;
			// The whole chain is passed as extra certificates, so delegated signer chains can be
			// built from it. No override callback is used.
			var result = Verify(leaf, authorityCert, chain, validationTime, validationOptions, log, null, out ocspResponse);
			if (result != 0)
			{
				log.Write(LogLevel.Debug, Tag, "OCSP verification status: {0}.", result);
				return null;
			}

			// revocation status (definitive answer)
			OcspStatus revocationStatus = ocspResponse.CertStatus;
			log.Write(LogLevel.Debug, Tag, "OCSP revocation status: {0}.", revocationStatus.Status);
			return revocationStatus;
		}

		#endregion

	}
}
