/*
 * Wraps a signer identifier choice as a tagged ASN.1 object: either the issuer and serial number
 * under tag 0 or the subject key identifier under tag 2. It is built either from an existing value
 * or from a decoding position, exposes the tagged object through GetAsnObject and converts back
 * with ToSubjectIdentifier.
 */
namespace lorvinex
{
	/// <summary>
	/// Represents the ASN.1 choice identifying a signer.
	/// </summary>
	internal class SignerIdentifier
	{
		private IssuerAndSerialNumber issuerAndSerialNumber;
		private AsnOctetString subjectKeyIdentifier;
		private IAsnObject choice;

		public SignerIdentifier(IssuerAndSerialNumber issuerAndSerialNumber)
		{
			this.issuerAndSerialNumber = issuerAndSerialNumber;
			choice = new AsnTagged(this.issuerAndSerialNumber, 0, AsnType.Sequence);
		}

		public SignerIdentifier(AsnOctetString subjectKeyIdentifier)
		{
			this.subjectKeyIdentifier = subjectKeyIdentifier;
			choice = new AsnTagged(this.subjectKeyIdentifier, 2, AsnType.OctetString);
		}

		public SubjectIdentifier ToSubjectIdentifier()
		{
			if (issuerAndSerialNumber != null)
			{
				return new SubjectIdentifier(issuerAndSerialNumber);
			}

			if (subjectKeyIdentifier != null)
			{
				return new SubjectIdentifier(subjectKeyIdentifier);
			}

			return null;
		}

		public SignerIdentifier(int position)
		{
			if (position == 65536)
			{
				issuerAndSerialNumber = new IssuerAndSerialNumber();
				choice = new AsnTagged(issuerAndSerialNumber, 0, AsnType.Sequence);
				return;
			}

			if (position == 65538)
			{
				subjectKeyIdentifier = new AsnOctetString();
				choice = new AsnTagged(subjectKeyIdentifier, 2, AsnType.OctetString);
				return;
			}

			// Positions other than 65536 and 65538, which are tags 0 and 2, map to the shared skip
			// object and leave both fields null, so ToSubjectIdentifier returns null.
			choice = AsnSkipped.Instance;
		}

		public IAsnObject GetAsnObject()
		{
			return choice;
		}
	}
}
