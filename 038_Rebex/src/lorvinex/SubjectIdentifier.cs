/*
 * Identifies a certificate by one of three alternatives; the choice is recorded in type, and only
 * the matching field is set. Instances come from a certificate, from an existing ASN.1 value or,
 * for decoding, from an empty object of the chosen kind. ToOriginatorIdentifier and
 * ToSignerIdentifier turn an instance back into the tagged ASN.1 shape that each context expects.
 * Serialization stores the type plus the chosen value encoded as ASN.1 bytes and rebuilds the
 * object by decoding those bytes, which is why every field is marked NonSerialized. The value
 * getters return null for alternatives that are not set.
 */
using System;

namespace lorvinex
{
	/// <summary>
	/// Identifies a certificate by issuer and serial number, by subject key identifier or by originator key.
	/// </summary>
	[Serializable]
	public class SubjectIdentifier : SerializableObject
	{
		[NonSerialized]
		private SubjectIdentifierType type;
		[NonSerialized]
		private IssuerAndSerialNumber issuerAndSerialNumber;
		[NonSerialized]
		private AsnOctetString subjectKeyIdentifier;
		[NonSerialized]
		private OriginatorPublicKey originatorKey;
		/// <summary>
		/// These are cached copies for the SerialNumber and SubjectKeyIdentifier getters, created
		/// on the first read.
		/// </summary>
		[NonSerialized]
		private byte[] serialNumber;
		[NonSerialized]
		private byte[] keyIdentifier;

		internal override void ReadObjectData(SerializationData data)
		{
			type = (SubjectIdentifierType)data.GetValue(Resources.Get(33532), typeof(SubjectIdentifierType));

			// Only the value entry that matches the stored type is read; an unknown type leaves
			// all fields null.
			switch (type)
			{
				case SubjectIdentifierType.IssuerAndSerialNumber:
					issuerAndSerialNumber = new IssuerAndSerialNumber();
					AsnHelper.Decode(issuerAndSerialNumber, (byte[])data.GetValue(Resources.Get(625), typeof(byte[])));
					break;

				case SubjectIdentifierType.SubjectKeyIdentifier:
					subjectKeyIdentifier = new AsnOctetString();
					AsnHelper.Decode(subjectKeyIdentifier, (byte[])data.GetValue(Resources.Get(607), typeof(byte[])));
					break;

				case SubjectIdentifierType.OriginatorKey:
					originatorKey = new OriginatorPublicKey();
					AsnHelper.Decode(originatorKey, (byte[])data.GetValue(Resources.Get(682), typeof(byte[])));
					break;
			}
		}

		internal override void WriteObjectData(SerializationData data)
		{
			// The type is written first and decides which single named value follows, the same
			// scheme that ReadObjectData reads back.
			data.AddValue(Resources.Get(33532), type);

			switch (type)
			{
				case SubjectIdentifierType.IssuerAndSerialNumber:
					data.AddValue(Resources.Get(625), AsnWriter.Encode(issuerAndSerialNumber));
					break;

				case SubjectIdentifierType.SubjectKeyIdentifier:
					data.AddValue(Resources.Get(607), AsnWriter.Encode(subjectKeyIdentifier));
					break;

				case SubjectIdentifierType.OriginatorKey:
					data.AddValue(Resources.Get(682), AsnWriter.Encode(originatorKey));
					break;
			}
		}

		internal SubjectIdentifier(Certificate certificate) : this(certificate, SubjectIdentifierType.IssuerAndSerialNumber)
		{
		}

		internal SubjectIdentifier(Certificate certificate, SubjectIdentifierType subjectIdentifierType)
		{
			// An originator key cannot come from a certificate, and any other type value is
			// rejected; type is assigned only after the switch, so a failed call never sets it.
			switch (subjectIdentifierType)
			{
				case SubjectIdentifierType.IssuerAndSerialNumber:
					issuerAndSerialNumber = new IssuerAndSerialNumber(certificate.GetIssuerName(), certificate.GetSerialNumber());
					break;

				case SubjectIdentifierType.SubjectKeyIdentifier:
					subjectKeyIdentifier = new AsnOctetString(certificate.GetSubjectKeyIdentifier(), false);
					break;

				case SubjectIdentifierType.OriginatorKey:
					throw new NotSupportedException(Resources.Get(694));

				default:
					throw new ArgumentException(Resources.Get(62817), Resources.Get(764));
			}
			type = subjectIdentifierType;
		}

		internal SubjectIdentifier(SubjectIdentifierType type)
		{
			this.type = type;

			// Each kind gets an empty object for a later decode to fill; type is assigned before
			// the switch, but an unknown value still throws.
			switch (this.type)
			{
				case SubjectIdentifierType.IssuerAndSerialNumber:
					issuerAndSerialNumber = new IssuerAndSerialNumber();
					return;

				case SubjectIdentifierType.SubjectKeyIdentifier:
					subjectKeyIdentifier = new AsnOctetString();
					return;

				case SubjectIdentifierType.OriginatorKey:
					originatorKey = new OriginatorPublicKey();
					return;

				default:
					throw new ArgumentException(Resources.Get(62817), Resources.Get(33532));
			}
		}

		internal SubjectIdentifier(IssuerAndSerialNumber issuerAndSerialNumber)
		{
			this.issuerAndSerialNumber = issuerAndSerialNumber;
			type = SubjectIdentifierType.IssuerAndSerialNumber;
		}

		internal SubjectIdentifier(AsnOctetString subjectKeyIdentifier)
		{
			this.subjectKeyIdentifier = subjectKeyIdentifier;
			type = SubjectIdentifierType.SubjectKeyIdentifier;
		}

		internal SubjectIdentifier(OriginatorPublicKey originatorPublicKey)
		{
			originatorKey = originatorPublicKey;
			type = SubjectIdentifierType.OriginatorKey;
		}

		internal IAsnObject ToOriginatorIdentifier()
		{
			// Issuer and serial number is returned untagged, while the key identifier and the
			// originator key get context tags 0 and 1, the same mapping OriginatorIdentifierOrKey
			// uses when decoding.
			switch (type)
			{
				case SubjectIdentifierType.IssuerAndSerialNumber:
					return issuerAndSerialNumber;

				case SubjectIdentifierType.SubjectKeyIdentifier:
					return new AsnTagged(subjectKeyIdentifier, 0, AsnType.OctetString);

				case SubjectIdentifierType.OriginatorKey:
					return new AsnTagged(originatorKey, 1, AsnType.Sequence);

				default:
					return null;
			}
		}

		internal SignerIdentifier ToSignerIdentifier()
		{
			// A signer identifier has no originator key form, so that type gives null.
			if (type == SubjectIdentifierType.IssuerAndSerialNumber)
			{
				return new SignerIdentifier(issuerAndSerialNumber);
			}

			if (type == SubjectIdentifierType.SubjectKeyIdentifier)
			{
				return new SignerIdentifier(subjectKeyIdentifier);
			}

			return null;
		}

		/// <summary>
		/// Gets the type of the identifier.
		/// </summary>
		public SubjectIdentifierType Type
		{
			get
			{
				return type;
			}
		}

		/// <summary>
		/// Gets the issuer name. <c>null</c> if the identifier is not of issuer and serial number type.
		/// </summary>
		public DistinguishedName Issuer
		{
			get
			{
				if (issuerAndSerialNumber == null)
				{
					return null;
				}

				return issuerAndSerialNumber.Issuer;
			}
		}

		/// <summary>
		/// Gets the serial number. <c>null</c> if the identifier is not of issuer and serial number type.
		/// </summary>
		public byte[] SerialNumber
		{
			get
			{
				if (issuerAndSerialNumber == null)
				{
					return null;
				}

				if (serialNumber == null)
				{
					// The clone keeps callers from writing into the decoded serial number; later
					// reads return the same cloned array.
					serialNumber = (byte[])issuerAndSerialNumber.SerialNumber.Clone();
				}

				return serialNumber;
			}
		}

		/// <summary>
		/// Gets the subject key identifier. <c>null</c> if the identifier is not of subject key identifier type.
		/// </summary>
		public byte[] SubjectKeyIdentifier
		{
			get
			{
				if (subjectKeyIdentifier == null)
				{
					return null;
				}

				if (keyIdentifier == null)
				{
					keyIdentifier = (byte[])subjectKeyIdentifier.Value.Clone();
				}

				return keyIdentifier;
			}
		}

		/// <summary>
		/// Gets the algorithm of the originator key. <c>null</c> if the identifier is not of originator key type.
		/// </summary>
		public AlgorithmIdentifier OriginatorKeyAlgorithm
		{
			get
			{
				if (originatorKey == null)
				{
					return null;
				}

				return originatorKey.Algorithm;
			}
		}

		/// <summary>
		/// Gets the originator key. <c>null</c> if the identifier is not of originator key type.
		/// </summary>
		public byte[] OriginatorKey
		{
			get
			{
				if (originatorKey == null)
				{
					return null;
				}

				return originatorKey.PublicKey;
			}
		}

		internal CertificateCollection FindCertificates(CertificateStore store, CertificateFinder finder)
		{
			CertificateCollection certificates = null;

			// The caller's finder is tried first, and the default finder is used when there is no
			// custom finder or it finds nothing. For example, a custom finder that returns an
			// empty collection still falls back to DefaultCertificateFinder, and if both come back
			// empty the result is null.
			if (finder != null)
			{
				certificates = finder.Find(this, store);
			}

			if (certificates == null || certificates.Count == 0)
			{
				certificates = DefaultCertificateFinder.Instance.Find(this, store);
			}

			if (certificates == null || certificates.Count == 0)
			{
				return null;
			}

			return certificates;
		}
	}
}
