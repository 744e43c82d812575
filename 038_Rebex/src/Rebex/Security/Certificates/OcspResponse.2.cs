/*
 * Parses, builds and checks OCSP responses: an enumerated status plus optional response bytes that
 * wrap a BasicOcspResponse. When reading, OcspResponseBytes checks the response type identifier
 * and decodes the inner octets into a BasicOcspResponse. When building, the basic response is
 * encoded immediately into those octets. Load turns a stream into a response, or into null on a
 * CryptographicException. Validate checks who signed the basic response: first an embedded
 * delegated responder certificate, then the issuer directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// OCSP response.
	/// </summary>
	public class OcspResponse : IDerType
	{
		/// <summary>
		/// status is derived from statusValue in EndRead when reading; constructors set both
		/// together.
		/// </summary>
		private OcspResponseStatus status;
		private DerEnumerated statusValue;
		private OcspResponseBytes responseBytes;

		/// <summary>
		/// Gets the response status.
		/// </summary>
		public OcspResponseStatus Status
		{
			get { return status; }
		}

		/// <summary>
		/// Returns null when there are no response bytes, for example for a non-successful status.
		/// </summary>
		internal BasicOcspResponse BasicResponse
		{
			get
			{
				if (responseBytes == null)
					return null;
				return responseBytes.BasicResponse;
			}
		}

		internal OcspResponseData ResponseData
		{
			get
			{
				if (BasicResponse == null)
					return null;
				return BasicResponse.ResponseData;
			}
		}

		internal OcspResponse()
		{
		}

		internal OcspResponse(OcspResponseStatus status, BasicOcspResponse basicResponse)
		{
			// A Successful status requires a basic response; other statuses may carry one or not.
			if (status == OcspResponseStatus.Successful && basicResponse == null)
				throw new ArgumentException(StringTable.Get(615), StringTable.Get(990));

			this.status = status;
			statusValue = new DerEnumerated((int)status);
			if (basicResponse != null)
				responseBytes = new OcspResponseBytes(basicResponse);
		}

		/// <summary>
		/// This overload sets the encoded status value and carries no response bytes.
		/// </summary>
		internal OcspResponse(OcspResponseStatus status)
		{
			// Without response bytes, BasicResponse and ResponseData stay null.
			this.status = status;
			statusValue = new DerEnumerated((int)status);
		}

		/// <summary>
		/// Creates a response signed by the responder certificate.
		/// </summary>
		public OcspResponse(OcspResponseStatus status, Certificate responderCertificate, DateTime producedAt, OcspSingleResponseList responses, params OcspExtension[] extensions)
			: this(status, CreateBasicResponse(responderCertificate, producedAt, responses, extensions))
		{
		}

		/// <summary>
		/// Signs with the responder certificate using SHA1 and passes the certificate's subject
		/// name to the basic response.
		/// </summary>
		private static BasicOcspResponse CreateBasicResponse(Certificate responderCertificate, DateTime producedAt, OcspSingleResponseList responses, OcspExtension[] extensions)
		{
			return new BasicOcspResponse(
				new CertificateSignatureProvider(responderCertificate, SignatureHashAlgorithm.SHA1),
				responderCertificate.GetSubjectName(),
				producedAt,
				responses,
				extensions);
		}

		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		/// <summary>
		/// Tag 0 is the status; tag 65536 is the response bytes, wrapped in DerExplicit number 0.
		/// </summary>
		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					statusValue = new DerEnumerated();
					return statusValue;
				case 65536:
					responseBytes = new OcspResponseBytes();
					return new DerExplicit(responseBytes, 0);
				default:
					return null;
			}
		}

		void IDerType.EndRead()
		{
			if (statusValue == null)
				throw new CryptographicException(StringTable.Get(981));

			// A missing integer value becomes -1.
			status = (OcspResponseStatus)statusValue.Value.GetValueOrDefault(-1);

			// A successful status must be followed by response bytes, matching the constructor
			// rule.
			if (status == OcspResponseStatus.Successful && responseBytes == null)
				throw new CryptographicException(StringTable.Get(999));
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
		}

		void IDerType.Write(DerWriter writer)
		{
			if (responseBytes == null)
			{
				writer.WriteSequence(new IDerType[] { statusValue });
				return;
			}

			writer.WriteSequence(new IDerType[] { statusValue, new DerExplicit(responseBytes, 0) });
		}

		/// <summary>
		/// Gets the DER encoding of the response.
		/// </summary>
		public byte[] Encode()
		{
			return DerWriter.Encode(this);
		}

		/// <summary>
		/// Only CryptographicException is caught and logged, and null is returned; other exceptions
		/// propagate. logWriter may be null.
		/// </summary>
		internal static OcspResponse Load(Stream input, ILogWriter logWriter = null)
		{
			try
			{
				var response = new OcspResponse();
				using (var reader = new DerReader(response))
				{
					input.CopyTo(reader);
				}
				return response;
			}
			catch (CryptographicException ex)
			{
				if (logWriter != null)
					LogWriterHelper.WriteException(logWriter, LogLevel.Error, StringTable.Get(830), StringTable.Get(825), ex);
				return null;
			}
		}

		/// <summary>
		/// Expects a response with a basic response, which is dereferenced without a check. It
		/// returns the enum's default value when the signature is accepted and the time checks
		/// pass, and flag values otherwise.
		/// </summary>
		internal OcspValidationStatus Validate(Certificate issuer, DateTime? time, bool checkNotBefore, ILogWriter logWriter)
		{
			if (logWriter == null)
				logWriter = NullLogWriter.Instance;

			HashingAlgorithmId hashAlgorithm = BasicResponse.SignatureAlgorithm.GetHashAlgorithm(false);
			// A signature algorithm with no known hash ends validation before any certificate is
			// looked at.
			if (hashAlgorithm == default(HashingAlgorithmId))
				return OcspValidationStatus.UnknownSignatureAlgorithm;

			CertificateCollection certificates = BasicResponse.Certificates;
			if (certificates != null && certificates.Count > 0)
			{
				OcspValidationStatus result = default(OcspValidationStatus);
				// The first embedded certificate is treated as a delegated responder. If any check
				// below fails, control falls through to the direct issuer check at the end.
				Certificate responder = certificates[0];
				string[] usage = responder.GetEnhancedUsage();

				// The responder must list the required enhanced key usage and name the given
				// issuer as its own issuer.
				if (usage == null || Array.IndexOf(usage, StringTable.Get(854)) < 0)
				{
					logWriter.Write(LogLevel.Debug, StringTable.Get(830), StringTable.Get(836));
				}
				else if (!responder.GetIssuerName().Equals(issuer.GetSubjectName()))
				{
					logWriter.Write(LogLevel.Debug, StringTable.Get(830), StringTable.Get(137));
				}
				else
				{
					bool issued;
					// With one embedded certificate, or a second one identical to the issuer, the
					// responder is checked as directly signed by the issuer. Otherwise all
					// embedded certificates are validated as a chain, skipping revocation.
					if (certificates.Count == 1 || ArrayUtil.AreEqual(issuer.GetRawCertData(), certificates[1].GetRawCertData()))
					{
						issued = responder.IsSignedBy(issuer);
						if (!issued)
							logWriter.Write(LogLevel.Debug, StringTable.Get(830), StringTable.Get(202));
					}
					else
					{
						var chain = new CertificateChain(certificates.ToArray());
						ValidationResult chainResult = chain.Validate(ValidationOptions.SkipRevocationCheck);
						issued = chainResult.Valid;
						if (!issued)
							LogWriterHelper.Write(logWriter, LogLevel.Debug, StringTable.Get(830), StringTable.Get(5), chainResult.Status, chainResult.NativeErrorCode);
					}

					if (issued)
					{
						// This extension check only logs and does not affect the result.
						if (responder.Extensions.Any(extension => extension.Oid == StringTable.Get(32399)))
						{
							logWriter.Write(LogLevel.Debug, StringTable.Get(830), StringTable.Get(127));
						}
						else
						{
							var distributionPoints = responder.GetCrlDistributionPoints();
							var authorityAccess = responder.GetAuthorityInformationAccess();
							LogWriterHelper.Write(logWriter, LogLevel.Debug, StringTable.Get(830), StringTable.Get(425),
								distributionPoints == null ? StringTable.Get(344) : distributionPoints.Count.ToString(),
								authorityAccess == null ? StringTable.Get(344) : authorityAccess.Count.ToString());
						}

						// If the delegated responder did not sign the basic response, the issuer
						// is tried below.
						if (!BasicResponse.IsSignedBy(responder))
						{
							logWriter.Write(LogLevel.Debug, StringTable.Get(830), StringTable.Get(337));
						}
						else
						{
							// Times are compared in UTC. The not-before check runs only with
							// checkNotBefore, while the expiration check runs whenever a time is
							// given. Example: a time one day past the responder's expiration sets
							// TimeNotValid, but the signature is still accepted.
							if (time.HasValue)
							{
								DateTime utcTime = DateTimeUtil.ToUniversal(time.Value);
								if (checkNotBefore && utcTime < DateTimeUtil.ToUniversal(responder.GetEffectiveDate()))
									result |= OcspValidationStatus.TimeNotValid;

								if (utcTime > DateTimeUtil.ToUniversal(responder.GetExpirationDate()))
									result |= OcspValidationStatus.TimeNotValid;
							}

							// Returns here, even with TimeNotValid set, without trying the issuer
							// signature.
							return result;
						}
					}
				}
			}

			// Fallback when there is no usable delegated responder: the issuer itself must have
			// signed the response.
			if (BasicResponse.IsSignedBy(issuer))
				return default(OcspValidationStatus);

			return OcspValidationStatus.SignatureNotValid;
		}
	}

	/// <summary>
	/// Response bytes of an OCSP response (response type and encoded response).
	/// </summary>
	internal class OcspResponseBytes : IDerType
	{
		private DerObjectIdentifier responseType;
		private DerOctetString response;
		private BasicOcspResponse basicResponse;

		public BasicOcspResponse BasicResponse
		{
			get { return basicResponse; }
		}

		internal OcspResponseBytes()
		{
		}

		/// <summary>
		/// Encodes the basic response at once; Write emits these stored octets.
		/// </summary>
		public OcspResponseBytes(BasicOcspResponse basicResponse)
		{
			responseType = new DerObjectIdentifier(BasicOcspResponse.ResponseType);
			this.basicResponse = basicResponse;
			response = new DerOctetString(DerWriter.Encode(basicResponse));
		}

		public void CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		/// <summary>
		/// Tag 0 is the response type identifier; tag 1 is the octet string holding the encoded
		/// basic response.
		/// </summary>
		public IDerType CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					responseType = new DerObjectIdentifier();
					return responseType;
				case 1:
					response = new DerOctetString();
					return response;
				default:
					return null;
			}
		}

		public void EndRead()
		{
			if (responseType == null)
				throw new CryptographicException(StringTable.Get(32442));

			if (response == null)
				throw new CryptographicException(StringTable.Get(32466));

			// Only the basic response type is accepted; any other identifier raises a
			// CryptographicException.
			if (responseType.Oid.Value != BasicOcspResponse.ResponseType.Value)
				throw new CryptographicException(StringUtil.Format(StringTable.Get(32489), responseType.Oid));

			basicResponse = new BasicOcspResponse();
			// Decodes the octet string's content into a new BasicOcspResponse, which BasicResponse
			// then returns.
			DerReader.Decode(basicResponse, response.Value);
		}

		public void ReadContent(byte[] buffer, int offset, int count)
		{
		}

		public void Write(DerWriter writer)
		{
			writer.WriteSequence(new IDerType[] { responseType, response });
		}
	}
}
