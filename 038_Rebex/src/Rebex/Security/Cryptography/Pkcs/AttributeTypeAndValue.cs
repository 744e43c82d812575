/*
 * Holds one attribute pair of an object identifier and an arbitrary ASN.1 value, decoded from or
 * encoded as a two-element SEQUENCE. The value is kept only as raw bytes, so any value type passes
 * through without being interpreted.
 */
using System;
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	#region AttributeTypeAndValue
	internal class AttributeTypeAndValue : IAsn1Node
	{
		private readonly OidNode _type;
		private readonly RawNode _value;

		public AttributeTypeAndValue()
		{
			_type = new OidNode();
			_value = new RawNode();
		}

		public AttributeTypeAndValue(ObjectIdentifier oid, IAsn1Node value)
		{
			_type = new OidNode(oid);
			// The value node is serialized here, once, and only its encoded bytes are kept.
			_value = new RawNode(Asn1Encoder.Encode(value));
		}

		public ObjectIdentifier Type
		{
			get { return _type.Oid; }
		}

		public byte[] Value
		{
			get { return _value.Value; }
		}

		#region IAsn1Node Members

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// Position 0 fills the OID node and position 1 the raw value node; any further child
			// gets null.
			switch (position)
			{
				case 0:
					return _type;

				case 1:
					return _value;
			}

			return null;
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			output.WriteSequence(_type, _value);
		}

		#endregion
	}
	#endregion
}
