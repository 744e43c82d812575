/*
 * Builds, signs, verifies and serializes one signer record of a PKCS #7 / CMS signed message. A
 * record is either created from a certificate, which fixes the digest and signature algorithm
 * identifiers, the version and the certificate chain, or filled field by field when DerReader
 * drives the IAsn1Node callbacks. Once a SignedData parent is attached, Sign hashes the parent's
 * content, adds the signed attributes, DER-encodes and hashes them, and signs with the first chain
 * certificate. Validate repeats those steps and compares the result against the stored values. A
 * non-null signature field marks the record as signed, and setters and collections then refuse
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace Rebex.Security.Cryptography.Pkcs7
{
	/// <summary>
	/// Representation of a single signer of a PKCS #7 signed message.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The signer is created from a certificate with a private key and signed by <b>Sign</b>,
	/// or it is decoded from the ASN.1 encoded signer record of a signed message.
	/// </para>
	/// <para>Verification of signatures ensures that the bytes were indeed signed
	/// by the signer's private key and the bytes haven't been changed since.</para>
	/// </remarks>
	public class Pkcs7Signature : IAsn1Node
	{
		#region Backing fields

		/// <summary>
		/// Child keys that CreateChild receives for context-specific [0] and [1] elements, kept
		/// apart from the small positional indices of untagged children.
		/// </summary>
		private const int ContextTag0 = 0x10000;
		private const int ContextTag1 = 0x10001;

		private Asn1Integer version;
		private SubjectIdentifier signerIdentifier;
		private readonly bool silent;
		private AlgorithmIdentifier digestAlgorithm;
		private ObjectIdentifier digestAlgorithmOid;
		/// <summary>
		/// Raw DER of the signed attributes, either as decoded or as produced by Sign. When it is
		/// non-null, the attributes are fixed, and Validate hashes these bytes instead of
		/// re-encoding the collection.
		/// </summary>
		private Asn1RawNode signedAttributesData;
		private Pkcs7AttributeCollection signedAttributes;
		/// <summary>
		/// The value 1970-01-01 serves as "not set": Sign replaces it with the current time, and
		/// AddSignedAttributes writes the attribute only when the time is later than that.
		/// </summary>
		private DateTime signingTime;
		private SubjectIdentifier encryptionKeyPreference;
		private SmimeCapabilityCollection capabilities;
		private AlgorithmIdentifier signatureAlgorithm;
		/// <summary>
		/// Cache for the SignatureAlgorithm getter, so the clone is made on the first read only and
		/// later reads return the same object.
		/// </summary>
		private AlgorithmIdentifier signatureAlgorithmCopy;
		private Asn1OctetString signature;
		private Pkcs7AttributeCollection unsignedAttributes;
		private CertificateChain certificateChain;
		private SignedData parent;
		/// <summary>
		/// Cache for the Signature getter, holding one cloned copy of the octet string value.
		/// </summary>
		private byte[] signatureBytes;

		#endregion

		#region Attribute identifiers

		/// <summary>
		/// Attribute type identifiers used as keys into the attribute collections. Sign and
		/// AddSignedAttributes remove each key before adding it, so each of these attributes
		/// appears once.
		/// </summary>
		private static string ContentTypeOid => Strings.Get(77);
		private static string MessageDigestOid => Strings.Get(120);
		private static string SigningTimeOid => Strings.Get(151);
		private static string CapabilitiesOid => Strings.Get(130);
		private static string AlternateEncryptionKeyPreferenceOid => Strings.Get(184);
		private static string EncryptionKeyPreferenceOid => Strings.Get(221);
		private static string RsassaPssOid => Strings.Get(57820);

		#endregion

		#region Construction

		/// <summary>
		/// Used by Clone and by decoding. Only the unsigned collection is created here, because
		/// CreateChild hands it to an implicit [1] node and Clone adds copies into it; the other
		/// fields are filled later.
		/// </summary>
		internal Pkcs7Signature()
		{
			unsignedAttributes = new Pkcs7AttributeCollection();
		}

		/// <summary>
		/// Initializes a new signer identified by issuer and serial number, using SHA-1.
		/// </summary>
		/// <param name="signerCertificate">Signer's certificate with a private key.</param>
		public Pkcs7Signature(Certificate signerCertificate)
			: this(signerCertificate, SubjectIdentifierType.IssuerAndSerialNumber, SignatureHashAlgorithm.SHA1)
		{
		}

		/// <summary>
		/// Initializes a new signer using SHA-1.
		/// </summary>
		/// <param name="signerCertificate">Signer's certificate with a private key.</param>
		/// <param name="signerIdentifierType">Type of the signer identifier.</param>
		public Pkcs7Signature(Certificate signerCertificate, SubjectIdentifierType signerIdentifierType)
			: this(signerCertificate, signerIdentifierType, SignatureHashAlgorithm.SHA1)
		{
		}

		/// <summary>
		/// Initializes a new signer.
		/// </summary>
		/// <param name="signerCertificate">Signer's certificate with a private key.</param>
		/// <param name="signerIdentifierType">Type of the signer identifier.</param>
		/// <param name="digestAlgorithm">Digest algorithm.</param>
		public Pkcs7Signature(Certificate signerCertificate, SubjectIdentifierType signerIdentifierType, SignatureHashAlgorithm digestAlgorithm)
			: this(signerCertificate, SigningParameters.FromHashAlgorithm(digestAlgorithm, Strings.Get(947)), signerIdentifierType)
		{
		}

		/// <summary>
		/// Initializes a new signer identified by subject key identifier.
		/// </summary>
		/// <param name="signerCertificate">Signer's certificate with a private key.</param>
		/// <param name="signatureParameters">Signature parameters.</param>
		public Pkcs7Signature(Certificate signerCertificate, SigningParameters signatureParameters)
			: this(signerCertificate, signatureParameters, SubjectIdentifierType.SubjectKeyIdentifier)
		{
		}

		/// <summary>
		/// Initializes a new signer.
		/// </summary>
		/// <param name="signerCertificate">Signer's certificate with a private key.</param>
		/// <param name="signatureParameters">Signature parameters.</param>
		/// <param name="signerIdentifierType">Type of the signer identifier.</param>
		public Pkcs7Signature(Certificate signerCertificate, SigningParameters signatureParameters, SubjectIdentifierType signerIdentifierType)
		{
			// Everything after this check reads the certificate's key algorithm and key size, so a
			// null certificate must be rejected first.
			if (signerCertificate == null)
				throw new ArgumentNullException(Strings.Get(931));

			AsymmetricKeyAlgorithmId keyAlgorithm = KeyAlgorithmHelper.ToAsymmetricKeyAlgorithmId(signerCertificate.KeyAlgorithm);
			int keySize = signerCertificate.GetKeySize();

			SignatureFormat format;
			HashingAlgorithmId hashAlgorithm;
			PaddingParameters padding;
			// Merges the caller's parameters, which may be null, with the certificate's key type
			// and size into a concrete format, hash and padding. Those three values drive every
			// choice below.
			SigningParameters.Resolve(signatureParameters, keyAlgorithm, keySize, out format, out hashAlgorithm, out padding);
			PaddingScheme paddingScheme = padding.Scheme;

			switch (format)
			{
				// An unset format is treated the same as PKCS; any other format is rejected by the
				// default branch.
				case default(SignatureFormat):
				case SignatureFormat.Pkcs:
					digestAlgorithm = AlgorithmIdentifier.FromHashingAlgorithm(hashAlgorithm);
					// A null result means the resolved hash has no digest algorithm identifier, so
					// the record could not be encoded.
					if (digestAlgorithm == null)
						throw new CryptographicException(Strings.Get(999));

					int versionNumber;
					switch (signerCertificate.KeyAlgorithm)
					{
						case KeyAlgorithm.RSA:
							switch (paddingScheme)
							{
								case PaddingScheme.Pkcs1:
									switch (hashAlgorithm)
									{
										case HashingAlgorithmId.SHA1:
										case HashingAlgorithmId.MD4:
										case HashingAlgorithmId.MD5:
											// SHA-1, MD4 and MD5 share one signature algorithm
											// identifier here; each identifier carries an encoded
											// ASN.1 NULL as its parameters.
											signatureAlgorithm = new AlgorithmIdentifier(new ObjectIdentifier(Strings.Get(50025)), new Asn1Null().Encode());
											break;
										case HashingAlgorithmId.SHA224:
											signatureAlgorithm = new AlgorithmIdentifier(new ObjectIdentifier(Strings.Get(50099)), new Asn1Null().Encode());
											break;
										case HashingAlgorithmId.SHA256:
											signatureAlgorithm = new AlgorithmIdentifier(new ObjectIdentifier(Strings.Get(50089)), new Asn1Null().Encode());
											break;
										case HashingAlgorithmId.SHA384:
											signatureAlgorithm = new AlgorithmIdentifier(new ObjectIdentifier(Strings.Get(50119)), new Asn1Null().Encode());
											break;
										case HashingAlgorithmId.SHA512:
											signatureAlgorithm = new AlgorithmIdentifier(new ObjectIdentifier(Strings.Get(50173)), new Asn1Null().Encode());
											break;
										default:
											throw new CryptographicException(Strings.Get(517));
									}
									break;
								case PaddingScheme.Pss:
									// For PSS, the padding details (hash, mask generation, salt)
									// go into the DER-encoded parameters of the RSASSA-PSS
									// identifier rather than into a separate identifier per hash.
									PssParameters pssParameters = new PssParameters(padding);
									signatureAlgorithm = new AlgorithmIdentifier((ObjectIdentifier)RsassaPssOid, DerWriter.Encode(pssParameters));
									break;
								default:
									throw new CryptographicException(Strings.Get(547));
							}
							break;
						case KeyAlgorithm.DSA:
							// DSA accepts only SHA-1 with no padding scheme. Its identifier is
							// built without a parameters field.
							if (hashAlgorithm != HashingAlgorithmId.SHA1)
								throw new CryptographicException(Strings.Get(591));
							if (paddingScheme != PaddingScheme.None)
								throw new CryptographicException(Strings.Get(661));
							signatureAlgorithm = new AlgorithmIdentifier(new ObjectIdentifier(Strings.Get(49669)));
							break;
						default:
							throw new CryptographicException(Strings.Get(63736));
					}

					// The private key is checked only after the algorithms are accepted, so an
					// unsupported algorithm raises its own error first.
					if (!signerCertificate.HasPrivateKey())
						throw new CryptographicException(Strings.Get(689));

					switch (signerIdentifierType)
					{
						case SubjectIdentifierType.IssuerAndSerialNumber:
							// The version follows the identifier choice, as CMS requires: 1 for
							// issuer and serial number, 3 for subject key identifier. CreateChild
							// relies on this number when decoding.
							versionNumber = 1;
							break;
						case SubjectIdentifierType.SubjectKeyIdentifier:
							versionNumber = 3;
							break;
						default:
							throw new ArgumentException(Strings.Get(63653), Strings.Get(712));
					}

					version = new Asn1Integer(versionNumber);
					signerIdentifier = new SubjectIdentifier(signerCertificate, signerIdentifierType);
					// The built chain is the source of the signing certificate (element 0) and of
					// the certificates that AddCertificates later copies into the message.
					certificateChain = CertificateChainBuilder.GetDefault().BuildChain(signerCertificate);
					break;
				default:
					throw new CryptographicException(Strings.Get(989));
			}

			// With no parameters supplied, the record defaults to silent. Sign later combines this
			// flag with the parent's flag.
			silent = signatureParameters != null ? signatureParameters.Silent : true;
			signedAttributes = new Pkcs7AttributeCollection();
			unsignedAttributes = new Pkcs7AttributeCollection();
			signingTime = new DateTime(1970, 1, 1);
			encryptionKeyPreference = null;
			capabilities = new SmimeCapabilityCollection();
			// Eight default S/MIME capabilities are added in this order. The list stays editable
			// until Sign makes it read-only.
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49842))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49781))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49762))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49818))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49615))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49164))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49247))));
			capabilities.Add(new SmimeCapability(new ObjectIdentifier(Strings.Get(49253))));
		}

		#endregion

		#region Public API

		/// <summary>
		/// Gets the identifier of the signer's certificate.
		/// </summary>
		public SubjectIdentifier SignerIdentifier => signerIdentifier;

		/// <summary>
		/// Gets the object identifier of the digest algorithm.
		/// </summary>
		public ObjectIdentifier DigestAlgorithm {
			// Builds the OID wrapper once from the algorithm identifier and returns the same
			// instance afterwards. The result is null when no digest algorithm is known.
			get {
				if (digestAlgorithm == null)
					return null;

				if (digestAlgorithmOid == null)
					digestAlgorithmOid = new ObjectIdentifier(digestAlgorithm.Oid);

				return digestAlgorithmOid;
			}
		}

		/// <summary>
		/// Gets the digest algorithm as a signature hash algorithm.
		/// </summary>
		public SignatureHashAlgorithm GetHashAlgorithm()
		{
			// Throws if the digest algorithm is null, which can only happen on a record that has
			// not been constructed or decoded.
			return digestAlgorithm.GetSignatureHashAlgorithm();
		}

		internal bool IsSigned => signature != null;

		internal bool HasDigestAlgorithm(AlgorithmIdentifier algorithm)
		{
			if (digestAlgorithm == null)
				return false;

			// Algorithms are compared by OID string only; parameters are ignored.
			return digestAlgorithm.Oid.Value == algorithm.Oid.Value;
		}

		/// <summary>
		/// Gets the signature algorithm.
		/// </summary>
		public AlgorithmIdentifier SignatureAlgorithm {
			get {
				if (signatureAlgorithm == null)
					return null;

				if (signatureAlgorithmCopy == null)
					signatureAlgorithmCopy = signatureAlgorithm.Clone();

				return signatureAlgorithmCopy;
			}
		}

		/// <summary>
		/// Gets the signature value, or null if not signed yet.
		/// </summary>
		public byte[] Signature {
			get {
				if (signature == null)
					return null;

				if (signatureBytes == null)
					signatureBytes = (byte[])signature.Value.Clone();

				return signatureBytes;
			}
		}

		/// <summary>
		/// Gets the collection of signed (authenticated) attributes.
		/// </summary>
		public Pkcs7AttributeCollection SignedAttributes => signedAttributes;

		/// <summary>
		/// Gets the collection of unsigned (unauthenticated) attributes.
		/// </summary>
		public Pkcs7AttributeCollection UnsignedAttributes => unsignedAttributes;

		/// <summary>
		/// Gets the signer's certificate, or null if it is not available.
		/// </summary>
		public Certificate Certificate {
			get {
				// Element 0 of the chain is the signer's own certificate. An empty chain is
				// reported the same way as a missing one.
				if (certificateChain == null || certificateChain.Count == 0)
					return null;

				return certificateChain[0];
			}
		}

		/// <summary>
		/// Gets the signer's certificate chain, or null if it is not available.
		/// </summary>
		public CertificateChain CertificateChain {
			get {
				if (certificateChain == null || certificateChain.Count == 0)
					return null;

				return certificateChain;
			}
		}

		/// <summary>
		/// Gets or sets the signing time. It can't be changed once the signature is computed.
		/// </summary>
		public DateTime SigningTime {
			get { return signingTime; }
			set {
				// After Sign, the signing time is already inside the hashed attributes, so
				// changing it would invalidate the signature.
				if (signature != null)
					throw new CryptographicException(Strings.Get(1667));

				signingTime = value;
			}
		}

		/// <summary>
		/// Gets or sets the encryption key preference. It can't be changed once the signature is computed.
		/// </summary>
		public SubjectIdentifier EncryptionKeyPreference {
			get { return encryptionKeyPreference; }
			set {
				// Guarded for the same reason as SigningTime: the preference is written into the
				// signed attributes by AddSignedAttributes.
				if (signature != null)
					throw new CryptographicException(Strings.Get(1728));

				encryptionKeyPreference = value;
			}
		}

		/// <summary>
		/// Gets the collection of the signer's S/MIME capabilities.
		/// </summary>
		public SmimeCapabilityCollection Capabilities => capabilities;

		internal int Version => version.ToInt32();

		internal SignedData Parent => parent;

		/// <summary>
		/// A null value is ignored. A second non-null parent throws, so a record belongs to one
		/// SignedData; Clone(newParent) is the way to reuse it.
		/// </summary>
		internal void SetParent(SignedData value)
		{
			if (value == null)
				return;

			if (parent != null)
				throw new CryptographicException(Strings.Get(308));

			parent = value;
		}

		internal void ResolveCertificate(CertificateSet certificates, ICertificateFinder finder)
		{
			// When no matching chain is found, any chain already held (for example one built by
			// the constructor) is kept.
			CertificateChain chain = signerIdentifier.FindCertificateChain(certificates, finder);
			if (chain != null)
				certificateChain = chain;
		}

		internal void AddCertificates(CertificateCollection certificates, CertificateIncludeOption option)
		{
			if (certificateChain == null || certificateChain.Count < 1)
				return;

			// The end certificate is always added when a chain exists; Contains checks prevent
			// duplicates when several signers share certificates.
			if (!certificates.Contains(certificateChain[0]))
				certificates.Add(certificateChain[0]);

			if (option == CertificateIncludeOption.EndCertificateOnly)
				return;

			for (int i = 1; i < certificateChain.Count; i++)
			{
				Certificate certificate = certificateChain[i];
				// ExcludeRoot drops only the last chain element, and only when it is self-issued
				// (issuer equals subject). An intermediate at the end of an incomplete chain is
				// still added.
				if (option == CertificateIncludeOption.ExcludeRoot && i == certificateChain.Count - 1 && certificate.GetIssuerName() == certificate.GetSubjectName())
					break;

				if (!certificates.Contains(certificate))
					certificates.Add(certificate);
			}
		}

		/// <summary>
		/// Gets the parameters of the signature, or null if they can't be determined.
		/// </summary>
		public SigningParameters GetSignatureParameters()
		{
			if (digestAlgorithm == null || signatureAlgorithm == null)
				return null;

			// The default enum value means the digest OID was not recognized. In that case, and
			// when the signature algorithm cannot be mapped, null is returned instead of throwing.
			HashingAlgorithmId hashAlgorithm = digestAlgorithm.GetHashingAlgorithmId(false);
			if (hashAlgorithm == default(HashingAlgorithmId))
				return null;

			SigningParameters parameters = signatureAlgorithm.GetSignatureParameters(hashAlgorithm);
			if (parameters == null)
				return null;

			return parameters;
		}

		/// <summary>
		/// Validates the signature and the signer's certificate.
		/// </summary>
		public SignatureValidationResult Validate()
		{
			return Validate(false, ValidationOptions.None, CertificateValidationMode.Default, KeyUsageCheck.Default);
		}

		/// <summary>
		/// Validates the signature and optionally the signer's certificate.
		/// </summary>
		/// <param name="signatureOnly">True to validate the signature only.</param>
		/// <param name="options">Certificate validation options.</param>
		public SignatureValidationResult Validate(bool signatureOnly, ValidationOptions options)
		{
			return Validate(signatureOnly, options, CertificateValidationMode.Default, KeyUsageCheck.Default);
		}

		/// <summary>
		/// Validates the signature and optionally the signer's certificate.
		/// </summary>
		/// <param name="signatureOnly">True to validate the signature only.</param>
		/// <param name="options">Certificate validation options.</param>
		/// <param name="mode">Certificate validation mode.</param>
		public SignatureValidationResult Validate(bool signatureOnly, ValidationOptions options, CertificateValidationMode mode)
		{
			return Validate(signatureOnly, options, mode, KeyUsageCheck.Default);
		}

		/// <summary>
		/// Requires a parent. Checks run in a fixed order: content digest, signed-attribute
		/// consistency, certificate, digest support, signature algorithm, cryptographic
		/// verification, then key usage and chain validation. Each check returns early on failure,
		/// except the content-type and key-usage checks, which only record a problem.
		/// </summary>
		internal SignatureValidationResult Validate(bool signatureOnly, ValidationOptions options, CertificateValidationMode mode, KeyUsageCheck keyUsageCheck)
		{
			SignatureValidationResult result = new SignatureValidationResult();
			byte[] contentDigest = parent.ComputeContentDigest(digestAlgorithm);
			if (contentDigest == null)
			{
				result.AddProblem(SignatureValidationStatus.DigestNotAvailable);
				return result;
			}

			// Signed attributes are present, so the signature covers the attributes and not the
			// content directly. The messageDigest attribute must equal the freshly computed
			// content digest, and the contentType attribute must match the parent's content type.
			if (signedAttributesData != null)
			{
				ObjectIdentifier contentType = GetContentTypeAttribute();
				if (contentType == null || parent.ContentType.Value != contentType.Value)
					result.AddProblem(SignatureValidationStatus.ContentTypeMismatch);

				byte[] messageDigest = GetMessageDigestAttribute();
				// A missing messageDigest attribute yields null here. It then fails the comparison
				// and is reported as an invalid signature.
				if (!Asn1Integer.BytesEqual(contentDigest, messageDigest))
				{
					result.AddProblem(SignatureValidationStatus.SignatureNotValid);
					return result;
				}
			}

			if (certificateChain == null || certificateChain.Count == 0)
			{
				result.AddProblem(SignatureValidationStatus.CertificateNotAvailable);
				return result;
			}

			HashingAlgorithmId hashAlgorithm = digestAlgorithm.GetHashingAlgorithmId(false);
			if (hashAlgorithm == default(HashingAlgorithmId) || !HashingHelper.IsSupported(hashAlgorithm))
			{
				result.AddProblem(SignatureValidationStatus.UnsupportedDigestAlgorithm);
				return result;
			}

			SigningParameters parameters = signatureAlgorithm.GetSignatureParameters(hashAlgorithm);
			if (parameters == null)
			{
				result.AddProblem(SignatureValidationStatus.UnsupportedSignatureAlgorithm);
				return result;
			}

			byte[] hash;
			// The signed value is the hash of the stored attribute encoding when attributes exist,
			// otherwise the content digest itself. This mirrors the choice Sign makes.
			if (signedAttributesData != null)
				hash = HashingHelper.ComputeHash(hashAlgorithm, signedAttributesData.Data);
			else
				hash = contentDigest;

			// Verification uses the chain, with parameters derived from the signature algorithm
			// and the digest, for example RSA PKCS#1 with SHA-256.
			if (!certificateChain.VerifyHash(hash, signature.Value, parameters))
			{
				result.AddProblem(SignatureValidationStatus.SignatureNotValid);
				return result;
			}

			// With signatureOnly set, neither key usage nor the certificate chain is checked.
			if (signatureOnly)
				return result;

			if ((options & ValidationOptions.IgnoreWrongUsage) == 0 && !CheckKeyUsage(certificateChain[0], keyUsageCheck))
				result.AddProblem(SignatureValidationStatus.KeyUsageNotAllowed);

			ValidationResult chainResult = certificateChain.Validate(null, options, mode);
			result.SetCertificateResult(chainResult);
			return result;
		}

		/// <summary>
		/// Computes the signature.
		/// </summary>
		public void Sign()
		{
			Sign(SignatureOptions.None, KeyUsageCheck.Default);
		}

		/// <summary>
		/// Computes the signature using the specified options.
		/// </summary>
		/// <param name="options">Signature options.</param>
		public void Sign(SignatureOptions options)
		{
			Sign(options, KeyUsageCheck.Default);
		}

		/// <summary>
		/// Fails if the record is already signed, has no parent, or its digest cannot be computed.
		/// Capabilities and signed attributes become read-only before hashing, so the encoded bytes
		/// cannot drift from the signed state.
		/// </summary>
		internal void Sign(SignatureOptions options, KeyUsageCheck keyUsageCheck)
		{
			if (signature != null)
				throw new CryptographicException(Strings.Get(332));

			if (parent == null)
				throw new CryptographicException(Strings.Get(360));

			// Skipping this check with SkipKeyUsageCheck has effect only in Strict mode, because
			// CheckKeyUsage accepts None and Default unconditionally.
			if ((options & SignatureOptions.SkipKeyUsageCheck) == 0 && !CheckKeyUsage(certificateChain[0], keyUsageCheck))
				throw new CryptographicException(Strings.Get(417));

			HashingAlgorithmId hashAlgorithm = digestAlgorithm.GetHashingAlgorithmId(false);
			if (hashAlgorithm == default(HashingAlgorithmId))
				throw new CryptographicException(Strings.Get(506));

			if (!HashingHelper.IsSupported(hashAlgorithm))
				throw new CryptographicException(Strings.Get(506));

			byte[] contentDigest = parent.ComputeContentDigest(digestAlgorithm);
			if (contentDigest == null)
				throw new CryptographicException(Strings.Get(506));

			// Replaces the 1970 "unset" value, so a signature created without a time set still
			// carries the current local time.
			if (signingTime <= new DateTime(1970, 1, 1))
				signingTime = DateTime.Now;

			// PSS identifiers are checked separately because their OID alone names no key type;
			// every other identifier must map to RSA or DSA.
			if (signatureAlgorithm.Oid.Value != RsassaPssOid)
			{
				KeyAlgorithm keyAlgorithm = signatureAlgorithm.GetKeyAlgorithm();
				if (keyAlgorithm != KeyAlgorithm.RSA && keyAlgorithm != KeyAlgorithm.DSA)
					throw new CryptographicException(StringUtil.Format(Strings.Get(10), new object[] { signatureAlgorithm.Oid.Value }));
			}

			SigningParameters parameters = signatureAlgorithm.GetSignatureParameters(hashAlgorithm);
			if (parameters == null)
				throw new CryptographicException(Strings.Get(51878));

			capabilities.MakeReadOnly();

			byte[] hash;
			if ((options & SignatureOptions.OmitSignedAttributes) == 0)
			{
				// contentType and messageDigest are removed before being re-added, so values set
				// by a caller are replaced by ones matching the parent's content and digest.
				signedAttributes.Remove(ContentTypeOid);
				signedAttributes.Remove(MessageDigestOid);
				signedAttributes.Add(new Pkcs7Attribute(new ObjectIdentifier(ContentTypeOid), new byte[][] { new Asn1ObjectIdentifier(parent.ContentInfo.ContentType).Encode() }));
				signedAttributes.Add(new Pkcs7Attribute(new ObjectIdentifier(MessageDigestOid), new byte[][] { new Asn1OctetString(contentDigest).Encode() }));
				AddSignedAttributes(options);
				signedAttributes.MakeReadOnly();

				// The encoded attributes are kept as signedAttributesData, so Write and Validate
				// later use the exact bytes that were hashed.
				byte[] encodedAttributes = DerWriter.Encode(signedAttributes);
				signedAttributesData = new Asn1RawNode(encodedAttributes);
				hash = HashingHelper.ComputeHash(hashAlgorithm, encodedAttributes);
			}
			else
			{
				hash = contentDigest;
			}

			// Silent mode applies only when both the parent and this record allow it.
			parameters.Silent = parent.Silent & silent;

			// Signing uses the first chain certificate, which needs its private key. The signature
			// field is set only after signing succeeds, so a failure leaves the record unsigned
			// and modifiable.
			byte[] signedHash = certificateChain[0].SignHash(hash, parameters);
			signature = new Asn1OctetString(signedHash, false);
		}

		#endregion

		#region Implementation

		private bool CheckKeyUsage(Certificate certificate, KeyUsageCheck keyUsageCheck)
		{
			switch (keyUsageCheck)
			{
				case KeyUsageCheck.None:
					return true;
				case KeyUsageCheck.Default:
					return true;
				case KeyUsageCheck.Strict:
					// The key usage flags are masked with 0xC0; if neither bit is set, strict
					// checking fails. If the certificate has no enhanced key usage list, strict
					// mode accepts it. Otherwise the list must contain at least one of the two
					// usages listed below.
					int signingUsage = (int)certificate.GetKeyUsage() & 0xC0;
					if (signingUsage == 0)
						return false;

					string[] enhancedUsage = certificate.GetEnhancedUsage();
					if (enhancedUsage == null)
						return true;

					return ArrayUtil.IndexOfAny<string>(enhancedUsage, new string[] { Strings.Get(63295), Strings.Get(44894) }) >= 0;
				default:
					throw new InvalidOperationException(Strings.Get(62489));
			}
		}

		/// <summary>
		/// Removes time, capabilities and both key-preference attributes before re-adding them, so
		/// repeated calls from Sign or Write do not duplicate them.
		/// </summary>
		private void AddSignedAttributes(SignatureOptions options)
		{
			signedAttributes.Remove(SigningTimeOid);
			signedAttributes.Remove(CapabilitiesOid);
			signedAttributes.Remove(AlternateEncryptionKeyPreferenceOid);
			signedAttributes.Remove(EncryptionKeyPreferenceOid);

			if (signingTime > new DateTime(1970, 1, 1))
				signedAttributes.Add(new Pkcs7Attribute(new ObjectIdentifier(SigningTimeOid), new byte[][] { new Asn1Time(signingTime).Encode() }));

			if (capabilities.Count > 0 && (options & SignatureOptions.OmitCapabilities) == 0)
				signedAttributes.Add(new Pkcs7Attribute(new ObjectIdentifier(CapabilitiesOid), new byte[][] { DerWriter.Encode(capabilities) }));

			if (encryptionKeyPreference == null)
				return;

			// The standard attribute is written only for issuer-and-serial identifiers. The
			// alternate, tagged form is added whenever ToTaggedIdentifier returns a value, so both
			// forms may appear.
			if ((options & SignatureOptions.OmitEncryptionKeyPreference) == 0 && encryptionKeyPreference.Type == SubjectIdentifierType.IssuerAndSerialNumber)
				signedAttributes.Add(new Pkcs7Attribute(new ObjectIdentifier(EncryptionKeyPreferenceOid), new byte[][] { DerWriter.Encode(encryptionKeyPreference.GetNode()) }));

			TaggedIdentifier taggedIdentifier = encryptionKeyPreference.ToTaggedIdentifier();
			if (taggedIdentifier != null)
				signedAttributes.Add(new Pkcs7Attribute(new ObjectIdentifier(AlternateEncryptionKeyPreferenceOid), new byte[][] { DerWriter.Encode(taggedIdentifier.GetNode()) }));
		}

		private Pkcs7AttributeCollection ParseSignedAttributes(bool makeReadOnly)
		{
			Pkcs7AttributeCollection attributes = new Pkcs7AttributeCollection();
			if (signedAttributesData != null)
			{
				byte[] data = signedAttributesData.Data;
				// The record holds these bytes under an implicit [0] tag. Setting the first byte
				// to 0x31, the universal SET tag, lets them decode as a SET OF attributes.
				data[0] = 0x31;
				DerReader.Decode(attributes, data);
			}

			if (makeReadOnly)
				attributes.MakeReadOnly();

			return attributes;
		}

		private DateTime GetSigningTimeAttribute()
		{
			// A missing or empty attribute yields the 1970 "unset" value, not an error.
			Pkcs7Attribute attribute = signedAttributes[SigningTimeOid];
			if (attribute == null || attribute.Values.Count == 0)
				return new DateTime(1970, 1, 1);

			return Asn1Time.Decode(attribute.Value).ToDateTime();
		}

		private SubjectIdentifier GetEncryptionKeyPreferenceAttribute()
		{
			// The alternate attribute takes precedence. Its first byte must be context-specific
			// (bit 0x80); the low five bits give the tag number. For example, 0x80 maps to
			// ContextTag0 and 0x81 to ContextTag0 + 1.
			Pkcs7Attribute attribute = signedAttributes[AlternateEncryptionKeyPreferenceOid];
			if (attribute != null && attribute.Values.Count != 0)
			{
				byte[] data = attribute.Value;
				if (data.Length == 0)
					return null;

				if ((data[0] & 0x80) == 0)
					return null;

				TaggedIdentifier taggedIdentifier = new TaggedIdentifier(ContextTag0 + (data[0] & 0x1F));
				DerReader.Decode(taggedIdentifier.GetNode(), attribute.Value);
				return taggedIdentifier.ToSubjectIdentifier();
			}

			// Fallback to the standard attribute, which always encodes an issuer and serial
			// number.
			attribute = signedAttributes[EncryptionKeyPreferenceOid];
			if (attribute == null || attribute.Values.Count == 0)
				return null;

			IssuerAndSerialNumber issuerAndSerialNumber = new IssuerAndSerialNumber();
			DerReader.Decode(issuerAndSerialNumber, attribute.Value);
			return new SubjectIdentifier(issuerAndSerialNumber);
		}

		private SmimeCapabilityCollection GetCapabilitiesAttribute(bool makeReadOnly)
		{
			Pkcs7Attribute attribute = signedAttributes[CapabilitiesOid];
			SmimeCapabilityCollection result;
			// With no attribute present, an empty collection is returned instead of the
			// constructor's defaults.
			if (attribute != null && attribute.Values.Count != 0)
			{
				result = new SmimeCapabilityCollection();
				DerReader.Decode(result, attribute.Value);
			}
			else
			{
				result = new SmimeCapabilityCollection();
			}

			if (makeReadOnly)
				result.MakeReadOnly();

			return result;
		}

		private ObjectIdentifier GetContentTypeAttribute()
		{
			Pkcs7Attribute attribute = signedAttributes[ContentTypeOid];
			if (attribute == null || attribute.Values.Count == 0)
				return null;

			return Asn1ObjectIdentifier.Decode(attribute.Value).Oid;
		}

		private byte[] GetMessageDigestAttribute()
		{
			Pkcs7Attribute attribute = signedAttributes[MessageDigestOid];
			if (attribute == null || attribute.Values.Count == 0)
				return null;

			return Asn1OctetString.Decode(attribute.Value).Value;
		}

		/// <summary>
		/// Signed or decoded records share their read-only attribute and capability collections
		/// with the clone. Unsigned ones get deep copies, so editing the clone cannot change the
		/// original. Unsigned attributes are always deep-copied. The chain and the algorithm
		/// identifiers are shared.
		/// </summary>
		internal Pkcs7Signature Clone(SignedData newParent)
		{
			Pkcs7Signature clone = new Pkcs7Signature();
			clone.version = version;
			clone.signerIdentifier = signerIdentifier;
			clone.digestAlgorithm = digestAlgorithm;
			clone.signatureAlgorithm = signatureAlgorithm;
			clone.signature = signature;

			if (signedAttributesData != null)
			{
				clone.signedAttributesData = signedAttributesData;
				clone.signedAttributes = signedAttributes;
				clone.signingTime = signingTime;
				clone.encryptionKeyPreference = encryptionKeyPreference;
				clone.capabilities = capabilities;
			}
			else
			{
				clone.signedAttributes = new Pkcs7AttributeCollection();
				using (IEnumerator<Pkcs7Attribute> attributes = signedAttributes.GetItemEnumerator())
				{
					while (attributes.MoveNext())
						clone.signedAttributes.Add(attributes.Current.Clone());
				}

				clone.signingTime = signingTime;
				clone.encryptionKeyPreference = encryptionKeyPreference;

				clone.capabilities = new SmimeCapabilityCollection();
				using (IEnumerator<SmimeCapability> items = capabilities.GetItemEnumerator())
				{
					while (items.MoveNext())
						clone.capabilities.Add(items.Current.Clone());
				}
			}

			using (IEnumerator<Pkcs7Attribute> attributes = unsignedAttributes.GetItemEnumerator())
			{
				while (attributes.MoveNext())
					clone.unsignedAttributes.Add(attributes.Current.Clone());
			}

			clone.certificateChain = certificateChain;
			clone.parent = newParent;
			return clone;
		}

		#endregion

		#region IAsn1Node

		void IAsn1Node.CheckHeader(Asn1Type tag, bool constructed, int length)
		{
			// A signer record must be a constructed SEQUENCE; anything else is rejected before
			// children are read.
			DerReader.CheckTag(Asn1Type.Sequence, tag, constructed);
		}

		IAsn1Node IAsn1Node.CreateChild(Asn1Type tag, bool constructed, int index)
		{
			// The version comes first and is needed to interpret every later child.
			if (index == 0)
			{
				version = new Asn1Integer();
				return version;
			}

			int versionNumber = 0;
			if (version != null)
				versionNumber = version.ToInt32();

			// In version 1, untagged children are numbered 1 to 4: issuer and serial, digest,
			// signature algorithm, signature. Signed and unsigned attributes arrive under the
			// context keys.
			if (versionNumber == 1)
			{
				switch (index)
				{
					case 1:
						signerIdentifier = new SubjectIdentifier(SubjectIdentifierType.IssuerAndSerialNumber);
						return signerIdentifier.GetNode();
					case 2:
						digestAlgorithm = new AlgorithmIdentifier();
						return digestAlgorithm;
					case ContextTag0:
						signedAttributesData = new Asn1RawNode();
						return signedAttributesData;
					case 3:
						signatureAlgorithm = new AlgorithmIdentifier();
						return signatureAlgorithm;
					case 4:
						signature = new Asn1OctetString();
						return signature;
					case ContextTag1:
						return new Asn1ImplicitNode(unsignedAttributes, 1, Asn1Type.Set);
					default:
						return null;
				}
			}

			if (versionNumber != 3)
				throw new CryptographicException(Strings.Get(200));

			// In version 3, the [0]-tagged subject key identifier does not take a positional
			// index, so the digest becomes 1. The first [0] child is the identifier and a second
			// [0] is the signed attributes.
			switch (index)
			{
				case 1:
					digestAlgorithm = new AlgorithmIdentifier();
					return digestAlgorithm;
				case 2:
					signatureAlgorithm = new AlgorithmIdentifier();
					return signatureAlgorithm;
				case 3:
					signature = new Asn1OctetString();
					return signature;
				case ContextTag0:
					if (signerIdentifier == null)
					{
						signerIdentifier = new SubjectIdentifier(SubjectIdentifierType.SubjectKeyIdentifier);
						return signerIdentifier.GetNode();
					}
					signedAttributesData = new Asn1RawNode();
					return signedAttributesData;
				case ContextTag1:
					return new Asn1ImplicitNode(unsignedAttributes, 1, Asn1Type.Set);
				default:
					return null;
			}
		}

		/// <summary>
		/// Content arrives only through child nodes, so there is nothing to store here.
		/// </summary>
		void IAsn1Node.SetContent(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Complete()
		{
			// All four mandatory elements must have been seen; otherwise decoding fails.
			if (signerIdentifier == null)
				throw new CryptographicException(Strings.Get(793));

			if (digestAlgorithm == null)
				throw new CryptographicException(Strings.Get(825));

			if (signatureAlgorithm == null)
				throw new CryptographicException(Strings.Get(835));

			if (signature == null)
				throw new CryptographicException(Strings.Get(918));

			bool signed;
			// An empty signature value marks an unsigned record, as produced by Write. It is
			// turned back into signature == null so Sign can still be called.
			if (signature.Value.Length == 0)
			{
				signature = null;
				signed = false;
			}
			else
			{
				signed = true;
			}

			// Signed records get read-only collections. Unsigned ones stay editable, and their raw
			// attribute bytes are discarded so Sign re-encodes them.
			signedAttributes = ParseSignedAttributes(signed);
			if (!signed)
				signedAttributesData = null;

			signingTime = GetSigningTimeAttribute();
			encryptionKeyPreference = GetEncryptionKeyPreferenceAttribute();
			capabilities = GetCapabilitiesAttribute(signed);
		}

		void IAsn1Node.Write(DerWriter writer)
		{
			// Children are written in the order the version 1 decoding expects: version,
			// identifier, digest, [0] attributes, signature algorithm, signature, [1] attributes.
			writer.BeginSequence();

			List<IAsn1Node> nodes = new List<IAsn1Node>();
			nodes.Add(version);
			nodes.Add(signerIdentifier.GetNode());
			nodes.Add(digestAlgorithm);

			// A signed record writes its stored attribute bytes unchanged, so the signature stays
			// valid. An unsigned record regenerates its attributes from the current properties.
			if (signature != null)
			{
				if (signedAttributesData != null)
					nodes.Add(new Asn1ImplicitNode(signedAttributesData, 0, Asn1Type.Set));
			}
			else
			{
				AddSignedAttributes(SignatureOptions.None);
				nodes.Add(new Asn1ImplicitNode(signedAttributes, 0, Asn1Type.Set));
			}

			nodes.Add(signatureAlgorithm);

			if (signature != null)
				nodes.Add(signature);
			else
				nodes.Add(new Asn1OctetString(new byte[0]));

			// The [1] unsigned attributes element is optional and is omitted when the collection
			// is empty.
			if (unsignedAttributes.Count > 0)
				nodes.Add(new Asn1ImplicitNode(unsignedAttributes, 1, Asn1Type.Set));

			writer.Write(nodes.ToArray());
			writer.EndSequence();
		}

		#endregion
	}
}
