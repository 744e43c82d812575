/*
 * Models a SEQUENCE of recipient encrypted keys, each pairing a recipient identifier with
 * encrypted key octets. The identifier comes in one of two forms: an issuer-and-serial
 * SubjectIdentifier, or a key identifier structure wrapped as an implicit tag 0 sequence. Decoding
 * goes through the IAsn1Node callbacks. Finish turns the second form into a SubjectIdentifier so
 * that RecipientIdentifier works for both forms. Save writes back whichever form was decoded.
 */
using System.Collections;
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal class RecipientEncryptedKeyCollection: CryptographicCollection <RecipientEncryptedKey>, IAsn1Node
	{
		public RecipientEncryptedKeyCollection() : base(Asn1Type.Sequence)
		{
		}

		/// <summary>
		/// Each child element of the sequence becomes a new RecipientEncryptedKey, appended in the
		/// order it was decoded.
		/// </summary>
		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			RecipientEncryptedKey key = new RecipientEncryptedKey();
			this.Items.Add(key);
			return key;
		}
	}

	internal class RecipientEncryptedKey: IAsn1Node
	{
		private SubjectIdentifier _identifier;
		private RecipientKeyIdentifier _recipientKeyIdentifier;
		private OctetStringNode _encryptedKey;

		public SubjectIdentifier RecipientIdentifier
		{
			get { return _identifier; }
		}

		public byte[] EncryptedKey
		{
			get { return _encryptedKey.Value; }
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				// Position 0 normally holds the issuer-and-serial identifier. If the key
				// identifier has already been created, a position 0 element is read as the
				// encrypted key instead.
				case 0:
					if (_recipientKeyIdentifier == null)
					{
						_identifier = new SubjectIdentifier(SubjectIdentifierType.IssuerAndSerialNumber);
						return _identifier.ToNode();
					}
					_encryptedKey = new OctetStringNode();
					return _encryptedKey;
				// Position 65536 yields the key identifier, decoded through an ImplicitNode with
				// tag 0 and type Sequence.
				case 65536:
					_recipientKeyIdentifier = new RecipientKeyIdentifier();
					return new ImplicitNode(_recipientKeyIdentifier, 0, Asn1Type.Sequence);
				case 1:
					// The encrypted key is accepted at position 1 only in the issuer-and-serial
					// form.
					if (_recipientKeyIdentifier == null)
					{
						_encryptedKey = new OctetStringNode();
						return _encryptedKey;
					}
					return null;
				default:
					return null;
			}
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
			if (_recipientKeyIdentifier != null)
			{
				_identifier = _recipientKeyIdentifier.ToSubjectIdentifier();
			}
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			// The branch mirrors decoding: a null key identifier means the issuer-and-serial form
			// was used.
			if (_recipientKeyIdentifier == null)
			{
				output.WriteSequence(new IAsn1Node[] { _identifier.ToNode(), _encryptedKey });
				return;
			}
			output.WriteSequence(new IAsn1Node[]
			                     { new ImplicitNode(_recipientKeyIdentifier, 0, Asn1Type.Sequence), _encryptedKey });
		}

		/// <summary>
		/// Holds subject key identifier octets, an optional GeneralizedTime and an optional
		/// sequence kept as raw bytes.
		/// </summary>
		private class RecipientKeyIdentifier: IAsn1Node
		{
			private readonly OctetStringNode _subjectKeyIdentifier = new OctetStringNode();
			private TimeNode _date;
			private RawNode _other;

			public SubjectIdentifier ToSubjectIdentifier()
			{
				return new SubjectIdentifier(_subjectKeyIdentifier);
			}

			void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
			{
				Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
			}

			IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
			{
				switch (position)
				{
					case 0:
						return _subjectKeyIdentifier;
					case 1:
						// Position 1 may hold either the time or the raw sequence.
						if (type == Asn1Type.GeneralizedTime)
						{
							_date = new TimeNode();
							return _date;
						}
						if (type == Asn1Type.Sequence)
						{
							_other = new RawNode();
							return _other;
						}
						return null;
					case 2:
						// A raw sequence at position 2 is accepted only after a time at position
						// 1.
						if (_date != null && type == Asn1Type.Sequence)
						{
							_other = new RawNode();
							return _other;
						}
						return null;
					default:
						return null;
				}
			}

			void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
			{
			}

			void IAsn1Node.Finish()
			{
			}

			void IAsn1Node.Save(Asn1Encoder output)
			{
				// Only elements that are present are written, in decode order, so an omitted time
				// or sequence is not emitted.
				ArrayList items = new ArrayList();
				items.Add(_subjectKeyIdentifier);
				if (_date != null)
				{
					items.Add(_date);
				}
				if (_other != null)
				{
					items.Add(_other);
				}
				output.WriteConstructed(Asn1Type.Sequence, items);
			}
		}
	}
}
