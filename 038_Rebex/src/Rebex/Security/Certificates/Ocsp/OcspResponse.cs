/*
 * Models an OCSP response as an ASN.1 sequence of a status and optional response bytes. It is
 * decoded through the IAsn1Type callbacks or built from a status and basic response, and encoded
 * back in the same order. Validation starts in GetOcspRevokeInfo, which takes the leaf and its
 * issuer from a chain and calls GetOcspValidationStatus. That method finds the matching single
 * response, picks the signer (the issuing authority itself or a delegated certificate) and
 * verifies the signature. It then checks key usages, signer validity, time windows and extensions,
 * and returns 0 only when every check passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Rebex.Asn1;
using Rebex.Helpers;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Certificates.Ocsp
{
	/// <summary>
	/// Represents an OCSP (Online Certificate Status Protocol) response.
	/// </summary>
	public class OcspResponse : IAsn1Type
	{
		private Asn1enumerated m_responseStatus;
		/// <summary>
		/// Null for responses decoded or built without response bytes; a Success status requires
		/// it, which is enforced at construction and after decoding.
		/// </summary>
		private OcspResponseBytes m_responseBytes;

		/// <summary>
		/// Gets the result of a server's evaluation of the request.
		/// </summary>
		public OcspResponseStatus ResponseStatus
		{
			get { return (OcspResponseStatus)m_responseStatus.GetValue(); }
		}

		/// <summary>
		/// Both accessors return null rather than throwing when no response bytes are present, so
		/// callers must test for null before reaching into the responses.
		/// </summary>
		internal BasicOcspResponse OcspBasicResponse
		{
			get { return m_responseBytes == null ? null : m_responseBytes.OcspBasicResponse; }
		}

		internal ResponseData BasicResponse
		{
			get { return OcspBasicResponse == null ? null : OcspBasicResponse.TbsResponseData; }
		}

		internal OcspResponse()
		{
		}

		/// <summary>
		/// Only a Success status with no basic response is rejected; a non-success status may still
		/// carry response bytes, which are then kept and encoded.
		/// </summary>
		internal OcspResponse(OcspResponseStatus response, BasicOcspResponse responseBytes)
		{
			// If the value of responseStatus is successful(0), then the responseBytes field are present.
			// Otherwise used is OcspResponse without ResponseBytes (OcspResponse::ResponseBytes is optional)
			if (response == OcspResponseStatus.Success && responseBytes == null)
			{
				throw new ArgumentException("OcspResponse cannot be null if OcspResponseStatus.Success was specified." , "response");
			}

			m_responseStatus = new Asn1enumerated((int)response);
			if (responseBytes != null)
			{
				m_responseBytes = new OcspResponseBytes(responseBytes);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OcspResponse"/> class.
		/// </summary>
		/// <param name="response">Result of a server's evaluation of the request.</param>
		/// <param name="responder">Certificate of the OCSP responder.</param>
		/// <param name="producedAt">Time when the response was signed.</param>
		/// <param name="requestList">List of responses to individual requests.</param>
		/// <param name="responderCertificates">Certificates helpful in determining the signature validity of the response.</param>
		/// <param name="extensions">Extension objects to be included or processed as part of this response.</param>
		public OcspResponse(OcspResponseStatus response, Asn1Certificate responder, DateTime producedAt, SingleResponseCollection requestList, Asn1CertificateCollection responderCertificates, params Asn1Extension[] extensions)
			: this(response, new BasicOcspResponse(responder, producedAt, requestList, responderCertificates, extensions))
		{
		}


		//
		// *****************
		// Reading
		// *****************
		//

		void IAsn1Type.InitializeFactory(Asn1Tag tag, bool isConstructed, int header)
		{
			// The outer element must be a constructed universal SEQUENCE; anything else fails the
			// decode here.
			Asn1FormatReader.CheckUniversalTag(Asn1Tag.Sequence, tag, isConstructed);
		}

		IAsn1Type IAsn1Type.InitializeChild(Asn1Tag tag, bool isConstructed, int header)
		{
			// Header 0 receives the status and header 0x10000 receives the response bytes through
			// a forwarder; any other child returns null and is not kept.
			switch (header)
			{
				case 0:
					m_responseStatus = new Asn1enumerated();
					return m_responseStatus;

				case 0x10000:
					m_responseBytes = new OcspResponseBytes();
					return new Asn1CompositeForwarder(m_responseBytes, 0);
			}
			return null;
		}

		void IAsn1Type.VerifyFactoryBuilding()
		{
			// Runs after all children are read: a missing status fails, and a status value of 0
			// (Success) without response bytes fails, matching the constructor rule.
			if (m_responseStatus == null)
			{
				throw new CryptographicException("OcspResponseStatus not found in OcspResponse.");
			}

			if (m_responseStatus.GetValue() == 0 && m_responseBytes == null)
			{
				throw new CryptographicException("ResponseBytes not found in OcspResponse.");
			}
		}

		void IAsn1Type.GetOriginalData(byte[] rawData, int tagOffset, int valueOffset)
		{}

		//
		// *****************
		// Writing
		// *****************
		//

		void IAsn1Type.Encode(Asn1FormatWriter writer)
		{
			// Mirrors the decoding layout: status first, then the response bytes wrapped the same
			// way as in InitializeChild, omitted entirely when absent.
			if (m_responseBytes == null)
			{
				writer.WriteChildren(new IAsn1Type[] { m_responseStatus });
				return;
			}

			writer.WriteChildren(new IAsn1Type[] { m_responseStatus, new Asn1CompositeForwarder(m_responseBytes, 0) });
		}

		/// <summary>
		/// Returns the value of the instance encoded to a string of bytes using explicit Distinguished Encoding Rules for value types and Basic Encoding Rules for container types.
		/// </summary>
		public byte[] GetEncoded()
		{
			return Asn1FormatWriter.GetEncoded(this);
		}

		/// <summary>
		/// Decodes the specified Distinguished Encoding Rules encoded value.
		/// </summary>
		/// <param name="value">Value to decode.</param>
		/// <exception cref="System.Security.Cryptography.CryptographicException"><paramref name="value"/> is not correctly DER encoded.</exception>
		public static OcspResponse FromEncoded(MemorySegment<byte> value)
		{
			OcspResponse result = new OcspResponse();
			// Array-backed segments are decoded through their array, offset and length; other
			// segments are first turned into an array with ToArray.
			if (value.IsArraySegment)
			{
				Asn1FormatReader.DecodeDerInternal(result, value.Array, value.Offset, value.Length);
			}
			else
			{
				Asn1FormatReader.DecodeDerInternal(result, value.ToArray());
			}
			return result;
		}

		internal static OcspResponse ParseMethod(Stream source, DebugLogger debugLogger = null)
		{
			// Parse failures raised as CryptographicException are logged and turned into a null
			// result; other exception types propagate to the caller.
			try
			{
				OcspResponse result = new OcspResponse();
				using (Asn1FormatReader r = new Asn1FormatReader(result))
				{
					source.CopyTo(r);
				}
				return result;
			}
			catch (CryptographicException ex)
			{
				if (debugLogger != null)
				{
					debugLogger.WriteEntryFormat(DebugLevel.Error, "OCSP", "Unable to parse OCSP response: {0}", ex);
				}
				return null;
			}
		}


		/// <summary>
		/// Validates received NONCE.
		/// </summary>
		/// <param name="sent">Sent nonce.</param>
		/// <returns>True if no nonce was received or sent and received values are equal, else false.</returns>
		public bool ValidateNonce(byte[] sent)
		{
			//check nonce
			Asn1Extension ext = OcspBasicResponse.TbsResponseData.Extensions["1.3.6.1.5.5.7.48.1.2"];
			// A nonce extension that is present but whose value cannot be read yields false, the
			// same as a mismatch.
			if (ext != null)
			{
				byte[] received;
				return ext.TryGetValue(out received) && Arithmetics.AreEqual(sent, received);
			}
			return true;
		}

		private SingleResponse GetMatchingResponse(Asn1Certificate requestedCert, Asn1Certificate authority)
		{
			// Null here is reported by the caller as an unknown revocation status.
			if (BasicResponse == null || BasicResponse.Responses == null)
			{
				return null;
			}

			// Serial number, issuer subject and issuer key are extracted once; each entry hashes
			// them with its own algorithm, so entries using different supported algorithms can
			// each match. Entries with unsupported algorithms are skipped and the first match
			// wins.
			byte[] serialNumber = requestedCert.GetSerialNumber();
			byte[] authSubjectName = authority.GetSubject().GetEncoded();
			byte[] authPublicKey = authority.GetPublicKeyData();

			return BasicResponse.Responses.FirstOrDefault(item =>
			{
				Asn1CertificateId recvId = item.CertId;
				if (HashAlgorithmExtensions.IsSupported(recvId.HashAlgorithm))
				{
					if (Arithmetics.AreEqual(recvId.SerialNumber, serialNumber))
					{
						if (Arithmetics.AreEqual(recvId.IssuerNameHash, HashAlgorithmExtensions.ComputeHash(recvId.HashAlgorithm, authSubjectName)))
						{
							if (Arithmetics.AreEqual(recvId.IssuerKeyHash, HashAlgorithmExtensions.ComputeHash(recvId.HashAlgorithm, authPublicKey)))
							{
								return true;
							}
						}
					}
				}
				return false;
			});
		}

		/// <summary>
		/// Gets single response message for request.
		/// </summary>
		/// <param name="certId">Identifier of the certificate that has been validated (usually leaf of the chain).</param>
		public SingleResponse GetMatchingResponse(Asn1CertificateId certId)
		{
			HashingAlgorithmId idx = certId.HashAlgorithm;

			// Unlike the private overload, the caller's hashes are compared directly, so an entry
			// matches only if it uses the same algorithm; an unsupported algorithm returns null
			// without searching.
			if (!HashAlgorithmExtensions.IsSupported(idx))
			{
				return null;
			}

			return BasicResponse.Responses.FirstOrDefault(item =>
			{
				Asn1CertificateId recvId = item.CertId;
				return recvId.HashAlgorithm == idx

				   && Arithmetics.AreEqual(recvId.IssuerNameHash, certId.IssuerNameHash)

				   && Arithmetics.AreEqual(recvId.IssuerKeyHash, certId.IssuerKeyHash)

				   && Arithmetics.AreEqual(recvId.SerialNumber, certId.SerialNumber);
			});
		}


		/// <summary>
		/// Freshness margins: a thisUpdate more than 10 days before the validation time is too old,
		/// and 5 minutes of skew are tolerated both for a thisUpdate ahead of the validation time
		/// and past nextUpdate.
		/// </summary>
		internal static readonly TimeSpan FutureThisUpdate = TimeSpan.FromDays(10);
		internal static readonly TimeSpan ExpiredResponse = TimeSpan.FromMinutes(5);

		internal ValidationStatus GetOcspValidationStatus(Asn1Certificate requestedCert, Asn1Certificate authority, IEnumerable<Asn1Certificate> additionalCertificates, DateTime? validationTime, ValidationFlags options, DebugLogger debugLogger, Func<Asn1Certificate, Asn1Certificate, ValidationFlags, ValidationResult> validationFunc, out SingleResponse singleResponse)
		{
			if (requestedCert == null)
			{
				throw new ArgumentNullException("requestedCert");
			}
			if (authority == null)
			{
				throw new ArgumentNullException("authority");
			}

			debugLogger = debugLogger ?? NullDebugLogger.Instance;
			// Only these three flags survive for the signer checks and the delegated signer's
			// validation; every other caller flag is dropped. SkipRevocationCheck may be added
			// back further down.
			options &= ValidationFlags.IgnoreTimeNotValid | ValidationFlags.OfflineRevocation | ValidationFlags.VerifyAuthorityRevocation;

			singleResponse = GetMatchingResponse(requestedCert, authority);
			if (singleResponse == null)
			{
				debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "OCSP response does not contain entry for the requested certificate.");
				return ValidationStatus.UnknownRev;
			}

			Asn1Certificate ocspSigner;
			Asn1ResponderId responderId = BasicResponse.ResponderId;
			// When the responder ID names the issuing authority, the authority signs directly;
			// otherwise a delegated signer must be found among the certificates embedded in the
			// response.
			bool authIsResponder = responderId.ResponderIdMatches(authority);
			if (authIsResponder)
			{
				ocspSigner = authority;
			}
			else
			{
				// Find some responder certificate to use for signature check
				Asn1CertificateCollection responderCerts = OcspBasicResponse.Certificates;
				if (responderCerts == null || responderCerts.Count == 0)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Unable to validate OCSP response (no responder certificates).");
					return ValidationStatus.UnknownRev;
				}

				ocspSigner = null;
				// The first embedded certificate matching the responder ID is used; later matches
				// are ignored.
				for (int i = 0; i < responderCerts.Count; i++)
				{
					if (responderId.ResponderIdMatches(responderCerts[i]))
					{
						ocspSigner = responderCerts[i];
						break;
					}
				}

				if (ocspSigner == null)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Unable to validate OCSP response (responder certificate not found).");
					return ValidationStatus.UnknownRev;
				}
			}

			// Verify signature

			AsymmetricKeyAlgorithm key;
			try
			{
				// A signer key that cannot be created is reported as an unsupported signature
				// algorithm, distinct from a signature that fails to verify.
				key = PublicKeyHelper.CreatePublicKey(ocspSigner);
			}
			catch (CryptographicException ex)
			{
				debugLogger.WriteExceptionEntry(DebugLevel.Warning, "OCSP", "OCSP response signature cannot be validated. {0}", ex);
				return ValidationStatus.UnsupportedSignatureAlgorithm;
			}

			try
			{
				if (!OcspBasicResponse.VerifyResponseSignature(key))
				{
					return ValidationStatus.SignatureNotValid;
				}
			}
			catch (CryptographicException ex)
			{
				debugLogger.WriteExceptionEntry(DebugLevel.Warning, "OCSP", "OCSP response signature validation failed. {0}", ex);
				return ValidationStatus.SignatureNotValid;
			}
			finally
			{
				// key is always assigned here because a creation failure returns before this try,
				// so the key can be disposed unconditionally.
				key.Dispose();
			}

			// https://tools.ietf.org/html/rfc6960#section-3.2

			//  1.  A delegated OCSP signer must be issued by the certificate authority that issued the certificate in question
			if (!authIsResponder)
			{
				// Both comparisons use names: the delegated signer's issuer must equal the
				// authority's subject and also the requested certificate's issuer.
				if (!ocspSigner.GetIssuer().Equals(authority.GetSubject()))
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Delegated OCSP signer was issued by unexpected authority.");
					return ValidationStatus.UnknownRev;
				}

				if (!ocspSigner.GetIssuer().Equals(requestedCert.GetIssuer()))
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Delegated OCSP signer was issued by wrong authority.");
					return ValidationStatus.UnknownRev;
				}
			}

			// The OCSP signer must not be the certificate in question
			if (ocspSigner.GetSubject().Equals(requestedCert.GetSubject()))
			{
				debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid use of delegated OCSP signer (self-revocation).");
				return ValidationStatus.UnknownRev;
			}

			// 2.  The OCSP signer must be allowed to sign OCSP responses
			KeyUsages signerUsages = ocspSigner.GetKeyUsage();
			string[] signerExtUsages = ocspSigner.GetExtendedKeyUsage(out bool isSignerExtUsagesCritical);

			if (authIsResponder)
			{
				// When the authority signs directly it needs the CrlSigning key usage, and a
				// critical extended key usage extension on it is rejected.
				if ((signerUsages & KeyUsages.CrlSigning) == 0)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid use of OCSP signer (no CrlSigning usage).");
					return ValidationStatus.UnknownRev;
				}

				if (isSignerExtUsagesCritical)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "OCSP signer uses unsupported critical extension (Extended Usage).");
					return ValidationStatus.UnknownRev;
				}
			}
			else
			{
				// https://security.stackexchange.com/questions/241647/certificate-as-signer-without-digital-signature-key-usage
				if ((signerUsages & KeyUsages.DigitalSignature) == 0)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid use of OCSP signer (no DigitalSignature usage).");
					return ValidationStatus.UnknownRev;
				}
				// A delegated signer needs the DigitalSignature key usage and must list the OCSP
				// signing extended usage; a missing extended usage list counts as not listed.
				if (signerExtUsages == null || Array.IndexOf(signerExtUsages, "1.3.6.1.5.5.7.3.9") < 0)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid use of delegated OCSP signer (no OcspSigning usage).");
					return ValidationStatus.UnknownRev;
				}
				// With ocsp-nocheck, SkipRevocationCheck is added to the options used to validate
				// the signer below, so its own revocation is not checked.
				if (ocspSigner.Extensions.Any(x => x.Identifier == "1.3.6.1.5.5.7.48.1.5"))
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Skipping revocation check of delegated OCSP signer (due to 'ocsp-nocheck' extension).");
					options |= ValidationFlags.SkipRevocationCheck;
				}
				else
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Delegated OCSP signer does not have 'ocsp-nocheck' extension.");
				}

				// 3.  The delegated OCSP signer must be valid
				debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Checking validity of delegated OCSP signer.");

				ValidationResult result;
				// A caller-supplied validationFunc replaces the built-in chain validation and its
				// result is used as is; the issuer key comparison below then does not run.
				if (validationFunc != null)
				{
					result = validationFunc(ocspSigner, authority, options);
				}
				else
				{
					using (var verificationContext = new VerificationContext())
					{
						// The signer's chain is built from the authority, the embedded
						// certificates and any additional certificates; KeepChain keeps the
						// constructed chain so its second element can be inspected.
						verificationContext.AddCertificate(authority);
						if (OcspBasicResponse.Certificates != null)
						{
							verificationContext.AddCertificates(OcspBasicResponse.Certificates);
						}
						if (additionalCertificates != null)
						{
							verificationContext.AddCertificates(additionalCertificates);
						}
						result = CertificateChainInfo.Validate(ValidationPoint.Default, ocspSigner, verificationContext, null, options | ValidationFlags.KeepChain);

						CertificateChainInfo validatedChain = result.ConstructedChain;
						// chain[1] is the certificate found as the signer's issuer; its public key
						// must equal the authority's, so a same-named but different authority is
						// rejected.
						Asn1Certificate result_chainAuth = validatedChain != null && validatedChain.Count >= 2 ? validatedChain[1] : null;

						if (result_chainAuth == null)
						{
							debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Delegated OCSP signer chain cannot be resolved.");
							return ValidationStatus.UnknownRev;
						}
						else if (!Arithmetics.AreEqual(authority.GetPublicKeyData(), result_chainAuth.GetPublicKeyData()))
						{
							debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Delegated OCSP signer is signed by an unexpected authority.");
							return ValidationStatus.UnknownRev;
						}
					}
				}

				if (!result.Valid)
				{
					debugLogger.WriteEntryFormat(DebugLevel.Warning, "OCSP", "Delegated OCSP signer validation status: {0}.", result.Status);
					// Only trust-related bits pass through; for example a status of only
					// TimeNotValid masks to 0 and becomes UnknownRev.
					ValidationStatus result_status = result.Status & (ValidationStatus.RootNotTrusted | ValidationStatus.ExplicitDistrust | ValidationStatus.NotTrusted);
					if (result_status == 0)
					{
						return ValidationStatus.UnknownRev;
					}
					return result_status;
				}
			}

			// 4.  The response must be issued within the validity of the OCSP signer
			DateTime producedAt = DateTimeHelper.ToUniversal(singleResponse.ThisUpdate);
			debugLogger.WriteEntryFormat(DebugLevel.Trace, "OCSP", "OCSP response issued at {0:yyyy-MM-dd HH:mm:ss} UTC.", producedAt);

			// The time checked is the single response's ThisUpdate in UTC, which must fall within
			// the signer's effective and expiration dates, both ends inclusive.
			if (producedAt < DateTimeHelper.ToUniversal(ocspSigner.GetEffectiveDate()) || producedAt > DateTimeHelper.ToUniversal(ocspSigner.GetExpirationDate()))
			{
				debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid OCSP response (issued outside validity of the OCSP signer).");
				return ValidationStatus.TimeNotValid;
			}

			// With no validation time, as GetOcspRevokeInfo passes when IgnoreTimeNotValid is set,
			// only the signer validity and the nextUpdate ordering are checked.
			if (validationTime != null)
			{
				validationTime = DateTimeHelper.ToUniversal(validationTime.Value);
				// Example: with thisUpdate T, a validation time of T plus 10 days and 1 minute
				// exceeds the margin and is too old, while T plus 9 days passes.
				if (validationTime.Value > producedAt.Add(FutureThisUpdate))
				{
					debugLogger.WriteEntryFormat(DebugLevel.Warning, "OCSP", "OCSP response is too old (issued at {0:yyyy-MM-dd HH:mm:ss} UTC).", producedAt);
					return ValidationStatus.TimeNotValid;
				}

				if ((options & ValidationFlags.IgnoreTimeNotValid) == 0)
				{
					// Skipped under IgnoreTimeNotValid. Example: validation time V and thisUpdate
					// V plus 6 minutes gives V plus 5 minutes earlier than thisUpdate, so it is
					// issued in the future; V plus 4 minutes passes.
					if (validationTime.Value.Add(ExpiredResponse) < producedAt)
					{
						debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid OCSP response (issued in the future).");
						return ValidationStatus.TimeNotValid;
					}
				}
			}

			DateTime? nextUpdate = singleResponse.NextUpdate.HasValue ? DateTimeHelper.ToUniversal(singleResponse.NextUpdate.Value) : (DateTime?)null;
			if (nextUpdate != null)
			{
				debugLogger.WriteEntryFormat(DebugLevel.Trace, "OCSP", "OCSP response expires at {0:yyyy-MM-dd HH:mm:ss} UTC.", nextUpdate.Value);

				// nextUpdate must be strictly later than thisUpdate; equal values are rejected.
				if (nextUpdate.Value <= producedAt)
				{
					debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "Invalid OCSP response (inconsistent time validity).");
					return ValidationStatus.TimeNotValid;
				}

				if (validationTime != null)
				{
					// Example: with nextUpdate N, a validation time of N plus 4 minutes passes,
					// while N plus 5 minutes or later is expired. A missing nextUpdate skips both
					// checks.
					if (validationTime.Value >= nextUpdate.Value.Add(ExpiredResponse))
					{
						debugLogger.WriteEntryFormat(DebugLevel.Warning, "OCSP", "OCSP response has expired at {0:yyyy-MM-dd HH:mm:ss} UTC.", nextUpdate.Value);
						return ValidationStatus.TimeNotValid;
					}
				}
			}

			// Unknown critical extensions are rejected; the nonce is only accepted in the response data extensions.
			if (!CheckExtentions(BasicResponse.Extensions, true, debugLogger) || !CheckExtentions(singleResponse.Extensions, false, debugLogger))
			{
				return ValidationStatus.UnknownRev;
			}

			// 0 means every check passed; any other value is a failure reason, which
			// GetOcspRevokeInfo treats as no usable revocation information.
			return 0;
		}

		private bool CheckExtentions(ExtensionCollection input, bool allowNonce, DebugLogger debugLogger)
		{
			// A nonce is checked only when allowNonce is set: it must be readable and 1 to 128
			// bytes long, else the check fails even if non-critical. Otherwise a nonce is handled
			// like any extension. Non-critical unknown extensions pass, and the first critical one
			// fails.
			using (IEnumerator<Asn1Extension> items = input.GetItems())
			{
				while (items.MoveNext())
				{
					Asn1Extension item = items.Current;
					if (allowNonce && item.Identifier == "1.3.6.1.5.5.7.48.1.2")
					{
						byte[] value;
						if (item.TryGetValue(out value) && value.Length >= 1 && value.Length <= 128)
						{
							continue;
						}

						debugLogger.WriteEntry(DebugLevel.Warning, "OCSP", "OCSP response contains an invalid nonce.");
						return false;
					}

					if (item.IsCritical)
					{
						debugLogger.WriteEntryFormat(DebugLevel.Warning, "OCSP", "OCSP response contains unknown critical extension {0}.", item.Identifier);
						return false;
					}
				}
			}
			return true;
		}

		internal RevocationInfo GetOcspRevokeInfo(CertificateChainInfo chain, ValidationFlags options, DebugLogger debugLogger)
		{
			const string error = "OCSP";

			debugLogger = debugLogger ?? NullDebugLogger.Instance;

			// The leaf is the certificate checked and chain[1] is taken as its issuing authority;
			// a self-signed leaf or a one-element chain returns null before any validation.
			Asn1Certificate requestedCert = chain.LeafCertificate;

			// self-signed
			if (requestedCert.IsSelfSigned)
			{
				debugLogger.WriteEntry(DebugLevel.Warning, error, "OCSP response not expected for self-signed certificates.");
				return null;
			}

			Asn1Certificate authority = chain.Count >= 2 ? chain[1] : null;
			if (authority == null)
			{
				debugLogger.WriteEntry(DebugLevel.Warning, error, "Cannot validate OCSP response due to missing certificate authority.");
				return null;
			}

			// Validation uses the current UTC time unless IgnoreTimeNotValid is set, in which case
			// no time is passed and the freshness checks are skipped.
			DateTime? validationTime = (options & ValidationFlags.IgnoreTimeNotValid) == 0 ? DateTime.UtcNow : (DateTime?)null;

			// The chain itself serves as the additional certificates for resolving a delegated
			// signer, and a null validationFunc selects the built-in chain validation.
			ValidationStatus status = GetOcspValidationStatus(requestedCert, authority, chain, validationTime, options, debugLogger, null, out SingleResponse info);
			if (status != 0)
			{
				debugLogger.WriteEntryFormat(DebugLevel.Warning, error, "OCSP verification status: {0}.", status);
				// A null result means no usable OCSP information, not that the certificate is
				// unrevoked.
				return null;
			}

			RevocationInfo revInfo = info.RevocationInfo;
			debugLogger.WriteEntryFormat(DebugLevel.Warning, error, "OCSP revocation status: {0}.", revInfo.Status);
			return revInfo;
		}

	}
}
