/*
 * Models the body of a certification request: version, subject name, public key info and an
 * optional implicitly tagged attribute set. It is decoded component by component and checked for
 * completeness when decoding ends. DistinguishedNameValue keeps a name both as raw encoded bytes
 * and as a parsed DistinguishedName.
 */
namespace lcfzw
{
	using System.Security.Cryptography;

	internal class CertificationRequestInfo : IAsn1Type
	{
		private Asn1Integer version;
		private DistinguishedNameValue subject;
		private PublicKeyInfo publicKey;
		private X509AttributeCollection attributes = new X509AttributeCollection();

		internal CertificationRequestInfo()
		{
			version = new Asn1Integer(0);
		}
		public DistinguishedName Subject
		{
			get
			{
				return subject?.Name;
			}
			set
			{
				if (value == null)
				{
					subject = null;
					return;
				}

				subject = new DistinguishedNameValue(value);
			}
		}
		public X509AttributeCollection Attributes => attributes;
		public PublicKeyInfo PublicKey
		{
			get
			{
				return publicKey;
			}
			set
			{
				publicKey = value;
			}
		}
		void IAsn1Type.BeginDecoding(Asn1Tag tag, bool constructed, int length)
		{
			Asn1.CheckTag(Asn1Tag.Sequence, tag, constructed);
		}
		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					version = new Asn1Integer();
					return version;
				case 1:
					subject = new DistinguishedNameValue();
					return subject;
				case 2:
					publicKey = new PublicKeyInfo();
					return publicKey;
				case 65536:
					// Attributes decode into the existing collection rather than a new one, so the
					// Attributes property keeps returning the same object.
					return new Asn1Implicit(attributes, 0, Asn1Tag.Set);
				default:
					return null;
			}
		}
		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
		}
		void IAsn1Type.EndDecoding()
		{
			if (version == null) throw new CryptographicException(StringTable.Get(26500));
			if (subject == null) throw new CryptographicException(StringTable.Get(26197));
			if (publicKey == null) throw new CryptographicException(StringTable.Get(26150));

			publicKey.Validate();
			// Freezing after a successful decode locks the parsed attributes against later edits.
			attributes.Freeze();
		}
		void IAsn1Type.Encode(Asn1Writer writer)
		{
			// An empty attribute collection is left out of the encoding rather than written as an
			// empty tagged set.
			if (attributes.Count == 0)
			{
				writer.WriteValues(new IAsn1Type[] { version, subject, publicKey });
				return;
			}

			writer.WriteValues(new IAsn1Type[] { version, subject, publicKey, new Asn1Implicit(attributes, 0, Asn1Tag.Set) });
		}
	}

	internal class DistinguishedNameValue : Asn1Raw
	{
		private DistinguishedName name;

		public DistinguishedNameValue()
		{
		}
		public DistinguishedNameValue(DistinguishedName dn) : base(dn.GetEncoded())
		{
			name = dn;
		}
		public DistinguishedName Name => name;
		/// <summary>
		/// The decoded bytes in RawData are parsed into a DistinguishedName here, so Name stays
		/// null on a decoded value until decoding ends.
		/// </summary>
		public override void EndDecoding()
		{
			base.EndDecoding();
			name = new DistinguishedName(RawData);
		}
	}
}
