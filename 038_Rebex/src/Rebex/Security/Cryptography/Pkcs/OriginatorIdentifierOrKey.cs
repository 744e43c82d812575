/*
 * Decodes the CMS OriginatorIdentifierOrKey choice as a streaming ASN.1 node. Begin picks one
 * alternative from the position the decoder reports and stores it in both its typed field and
 * _inner. Every later callback, and Save, forwards to _inner. ToSubjectIdentifier then wraps
 * whichever typed field was filled.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	// OriginatorIdentifierOrKey as specified by RFC 5652/3852.
	//     http://tools.ietf.org/html/rfc5652
	//
	// OriginatorIdentifierOrKey ::= CHOICE {
	//     issuerAndSerialNumber IssuerAndSerialNumber,
	//     subjectKeyIdentifier [0] SubjectKeyIdentifier,
	//     originatorKey [1] OriginatorPublicKey }
	//
	// assumption: DER encoded
	internal class OriginatorIdentifierOrKey : IAsn1Node
	{
		// Internal data.
		private IssuerAndSerialNumber _issuerAndSerialNumber;
		private OctetStringNode _subjectKeyIdentifier;
		private OriginatorPublicKey _originatorPublicKey;
		private IAsn1Node _inner;

		// Gets subject identifier this structure keeps.
		public SubjectIdentifier ToSubjectIdentifier()
		{
			// The first non-null field wins. An unknown alternative leaves all three null, so the
			// result is null.
			if (_issuerAndSerialNumber != null)
				return new SubjectIdentifier(_issuerAndSerialNumber);
			if (_subjectKeyIdentifier != null)
				return new SubjectIdentifier(_subjectKeyIdentifier);
			if (_originatorPublicKey != null)
				return new SubjectIdentifier(_originatorPublicKey);
			return null;
		}

		// Initializes OriginatorIdentifierOrKey instance.
		public OriginatorIdentifierOrKey()
		{
		}

		// IAsn1Node
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			// Position 0 is the untagged IssuerAndSerialNumber SEQUENCE, so only the
			// context-tagged alternatives are checked as tagged here.
			if (position != 0)
				Asn1Decoder.CheckType(Asn1Type.Tagged, type, constructed);

			switch (position)
			{
				case 0:
					_inner = _issuerAndSerialNumber = new IssuerAndSerialNumber();
					break;
				// 65536 stands for context tag [0]. ImplicitNode carries that tag together with
				// the OCTET STRING type it replaces.
				case 65536:
					_subjectKeyIdentifier = new OctetStringNode();
					_inner = new ImplicitNode(_subjectKeyIdentifier, 0, Asn1Type.OctetString);
					break;
				case 65537:
					_originatorPublicKey = new OriginatorPublicKey();
					_inner = new ImplicitNode(_originatorPublicKey, 1, Asn1Type.Sequence);
					break;
				default:
					// Unknown alternatives go to DummyNode, so later callbacks still have a
					// target.
					_inner = DummyNode.Value;
					break;
			}

			_inner.Begin(type, constructed, position);
		}

		// IAsn1Node
		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// _inner is null only before Begin has run, and these callbacks then do nothing.
			if (_inner != null)
				return _inner.CreateNode(type, constructed, position);
			return null;
		}

		// IAsn1Node
		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
			if (_inner != null)
				_inner.GrowNode(buffer, offset, count);
		}

		// IAsn1Node
		void IAsn1Node.Finish()
		{
			if (_inner != null)
				_inner.Finish();
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			_inner.Save(output);
		}
	} // OriginatorIdentifierOrKey.
}
