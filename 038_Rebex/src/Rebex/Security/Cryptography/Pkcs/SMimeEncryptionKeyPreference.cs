/*
 * Holds one alternative of the S/MIME encryption key preference choice and exposes it as an ASN.1
 * node. The two value constructors wrap an existing identifier for encoding. The position
 * constructor prepares an empty one that the decoder fills through ToNode.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	// SMimeEncryptionKeyPreference as specified by RFC 3850.
	//     http://tools.ietf.org/html/rfc3850
	//
	// SMimeEncryptionKeyPreference ::= CHOICE {
	//     issuerAndSerialNumber   [0] IssuerAndSerialNumber,
	//     receiptRequest          [1] ReceiptRequest,
	//     subjectAltKeyIdentifier [2] SubjectKeyIdentifier }
	internal class SMimeEncryptionKeyPreference
	{
		// Internal data.
		private IssuerAndSerialNumber _issuerAndSerialNumber;
		private OctetStringNode _subjectKeyIdentifier;
		private IAsn1Node _inner;

		// Initializes SMimeEncryptionKeyPreference instance.
		public SMimeEncryptionKeyPreference(IssuerAndSerialNumber issuerAndSerialNumber)
		{
			_issuerAndSerialNumber = issuerAndSerialNumber;
			// ImplicitNode carries both the context tag [0] and the SEQUENCE type that the tag
			// stands in for.
			_inner = new ImplicitNode(_issuerAndSerialNumber, 0, Asn1Type.Sequence);
		}

		// Initializes SMimeEncryptionKeyPreference instance.
		public SMimeEncryptionKeyPreference(OctetStringNode subjectKeyIdentifier)
		{
			_subjectKeyIdentifier = subjectKeyIdentifier;
			_inner = new ImplicitNode(_subjectKeyIdentifier, 2, Asn1Type.OctetString);
		}

		// Gets subject identifier this structure keeps.
		public SubjectIdentifier ToSubjectIdentifier()
		{
			if (_issuerAndSerialNumber != null)
				return new SubjectIdentifier(_issuerAndSerialNumber);
			if (_subjectKeyIdentifier != null)
				return new SubjectIdentifier(_subjectKeyIdentifier);
			return null;
		}

		// Initializes SMimeEncryptionKeyPreference instance.
		public SMimeEncryptionKeyPreference(int position)
		{
			// The position is 65536 plus the context tag number: 65536 is [0] and 65538 is [2].
			// Any other position, including [1] receiptRequest, gets DummyNode, so
			// ToSubjectIdentifier then returns null.
			switch (position)
			{
				case 65536:
					_issuerAndSerialNumber = new IssuerAndSerialNumber();
					_inner = new ImplicitNode(_issuerAndSerialNumber, 0, Asn1Type.Sequence);
					break;
				case 65538:
					_subjectKeyIdentifier = new OctetStringNode();
					_inner = new ImplicitNode(_subjectKeyIdentifier, 2, Asn1Type.OctetString);
					break;
				default:
					_inner = DummyNode.Value;
					break;
			}
		}

		// Gets node that encodes this instance.
		public IAsn1Node ToNode()
		{
			// The same node serves both directions. After decoding through it, the typed field it
			// wraps holds the parsed value.
			return _inner;
		}
	} // SMimeEncryptionKeyPreference.
}
