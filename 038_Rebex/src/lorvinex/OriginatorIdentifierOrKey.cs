/*
 * Decodes an ASN.1 choice that identifies an originator by issuer and serial number, by subject
 * key identifier or by public key. BeginDecode picks the alternative from the element's position
 * and stores it in choice, and the later decoding callbacks and Encode are forwarded to that
 * object. ToSubjectIdentifier then converts whichever alternative was filled.
 */
namespace lorvinex
{
	/// <summary>
	/// Represents an ASN.1 choice of an originator identifier or an originator key.
	/// </summary>
	internal class OriginatorIdentifierOrKey : IAsnObject
	{
		private IssuerAndSerialNumber issuerAndSerialNumber;
		private AsnOctetString subjectKeyIdentifier;
		private OriginatorPublicKey originatorKey;
		private IAsnObject choice;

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

			if (originatorKey != null)
			{
				return new SubjectIdentifier(originatorKey);
			}

			return null;
		}

		public OriginatorIdentifierOrKey()
		{
		}

		void IAsnObject.BeginDecode(AsnType type, bool constructed, int position)
		{
			AsnHelper.CheckType(AsnType.Any, type, constructed);

			// Position 0 is an untagged issuer and serial number, while 65536 and 65537 are
			// context tags 0 and 1, wrapping a key identifier and a public key. Any other position
			// is handled by the shared skip object and leaves all three fields null, so
			// ToSubjectIdentifier returns null.
			switch (position)
			{
				case 0:
					choice = issuerAndSerialNumber = new IssuerAndSerialNumber();
					break;

				case 65536:
					subjectKeyIdentifier = new AsnOctetString();
					choice = new AsnTagged(subjectKeyIdentifier, 0, AsnType.OctetString);
					break;

				case 65537:
					originatorKey = new OriginatorPublicKey();
					choice = new AsnTagged(originatorKey, 1, AsnType.Sequence);
					break;

				default:
					choice = AsnSkipped.Instance;
					break;
			}
			choice.BeginDecode(type, constructed, position);
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			if (choice != null)
			{
				return choice.CreateChild(type, constructed, position);
			}
			else
			{
				return null;
			}
		}

		void IAsnObject.PutContent(byte[] buffer, int offset, int count)
		{
			if (choice != null)
			{
				choice.PutContent(buffer, offset, count);
			}
		}

		void IAsnObject.EndDecode()
		{
			if (choice != null)
			{
				choice.EndDecode();
			}
		}

		void IAsnObject.Encode(AsnWriter writer)
		{
			choice.Encode(writer);
		}
	}
}
