/*
 * Defines ASN.1 types for content carried in signed and encrypted messages and for distinguished
 * names. EncapsulatedContentInfo pairs a content type with optional explicit [0] content taken
 * from a ContentData. EncryptedContentInfo adds the encryption algorithm and an optional
 * implicitly tagged encrypted body, and ContentWrapper is write-only and emits a StreamValue
 * inside another wrapper. RdnSequence, RelativeDistinguishedName and AttributeTypeAndValue decode
 * a name as a sequence of sets of OID/raw-value pairs, appending one item per component.
 */
namespace lcfzw
{
	using System;
	using System.Security.Cryptography;

	internal class EncapsulatedContentInfo : IAsn1Type
	{
		private Asn1ObjectId contentType;
		private StreamValue content;

		public EncapsulatedContentInfo()
		{
		}

		/// <summary>
		/// A null contentInfo gives the same default type OID that ContentData's untyped
		/// constructors use, with no content. Detached mode keeps the type but leaves content null,
		/// so Encode writes only the type. Otherwise the StreamValue is shared with the
		/// ContentData, and GetContentValue drops that object's cached array.
		/// </summary>
		public EncapsulatedContentInfo(ContentData contentInfo, bool detached)
		{
			if (contentInfo == null)
			{
				contentType = new Asn1ObjectId(StringTable.Get(24590));
			}
			else
			{
				contentType = new Asn1ObjectId(contentInfo.ContentType);

				if (!detached)
				{
					content = contentInfo.GetContentValue();
				}
			}
		}
		public Asn1ObjectId ContentType => contentType;
		public StreamValue GetContent()
		{
			return content;
		}
		public void SetContent(StreamValue value)
		{
			content = value;
		}
		/// <summary>
		/// The type object is shared with the clone, while content goes through StreamValue.Clone;
		/// a null content stays null.
		/// </summary>
		public EncapsulatedContentInfo Clone()
		{
			var signedData = new EncapsulatedContentInfo();

			signedData.contentType = contentType;

			if (content != null)
			{
				signedData.content = content.Clone();
			}

			return signedData;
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
					contentType = new Asn1ObjectId();
					return contentType;
				case 65536:
					// Content is created only when the optional tagged element appears, so
					// GetContent returns null for detached input and EndDecoding accepts its
					// absence.
					content = new StreamValue();
					return new Asn1Explicit(content, 0);
				default:
					return null;
			}
		}
		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
		}
		void IAsn1Type.EndDecoding()
		{
			if (contentType == null) throw new CryptographicException("ContentInfo is required");
		}
		void IAsn1Type.Encode(Asn1Writer writer)
		{
			if (content == null)
			{
				writer.WriteValues(new IAsn1Type[] { contentType });
				return;
			}

			writer.WriteValues(new IAsn1Type[] { contentType, new Asn1Explicit(content, 0) });
		}
	}

	internal class ContentWrapper : IAsn1Type
	{
		private readonly StreamValue content;

		public ContentWrapper(StreamValue content)
		{
			this.content = content;
		}

		/// <summary>
		/// Every decoding member throws, so this type can be written but never parsed.
		/// </summary>
		void IAsn1Type.BeginDecoding(Asn1Tag tag, bool constructed, int length)
		{
			throw new NotSupportedException();
		}

		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			throw new NotSupportedException();
		}

		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		void IAsn1Type.EndDecoding()
		{
			throw new NotSupportedException();
		}

		void IAsn1Type.Encode(Asn1Writer writer)
		{
			writer.WriteValues(new IAsn1Type[] { content });
		}
	}

	internal class EncryptedContentInfo : IAsn1Type
	{
		private Asn1ObjectId contentType;
		private AlgorithmIdentifier contentEncryptionAlgorithm;
		private StreamValue encryptedContent;

		public EncryptedContentInfo()
		{
		}
		/// <summary>
		/// contentInfo is read without a null check, so callers must pass one; its StreamValue is
		/// shared with the ContentData rather than taken as a separate object.
		/// </summary>
		public EncryptedContentInfo(ContentData contentInfo, AlgorithmIdentifier encryptionAlgorithm)
		{
			contentType = new Asn1ObjectId(contentInfo.ContentType);
			encryptedContent = contentInfo.GetContentValue();
			contentEncryptionAlgorithm = encryptionAlgorithm;
		}
		public EncryptedContentInfo Clone()
		{
			return new EncryptedContentInfo
			{
				contentType = contentType,
				contentEncryptionAlgorithm = contentEncryptionAlgorithm,
				encryptedContent = encryptedContent != null ? encryptedContent.Clone() : null
			};
		}
		public Asn1ObjectId ContentType => contentType;
		public AlgorithmIdentifier ContentEncryptionAlgorithm => contentEncryptionAlgorithm;
		internal StreamValue GetEncryptedContent()
		{
			return encryptedContent;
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
					contentType = new Asn1ObjectId();
					return contentType;
				case 1:
					contentEncryptionAlgorithm = new AlgorithmIdentifier();
					return contentEncryptionAlgorithm;
				// The encrypted body is optional and is read under implicit tag 0 as an octet
				// string; EndDecoding requires only the type and the algorithm.
				case 65536:
					encryptedContent = new StreamValue();
					return new Asn1Implicit(encryptedContent, 0, Asn1Tag.OctetString);
				default:
					return null;
			}
		}
		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
		}
		void IAsn1Type.EndDecoding()
		{
			if (contentType == null) throw new CryptographicException("ContentInfo is required");
			if (contentEncryptionAlgorithm == null) throw new CryptographicException(StringTable.Get(24767));
		}
		void IAsn1Type.Encode(Asn1Writer writer)
		{
			if (encryptedContent == null)
			{
				writer.WriteValues(new IAsn1Type[] { contentType, contentEncryptionAlgorithm });
				return;
			}

			// With content present, ContentWrapper writes the StreamValue as its only value inside
			// the implicit tag 0 wrapper.
			writer.WriteValues(new IAsn1Type[] { contentType, contentEncryptionAlgorithm, new Asn1Implicit(new ContentWrapper(encryptedContent), 0, Asn1Tag.Sequence) });
		}
		/// <summary>
		/// Needs contentEncryptionAlgorithm to have been set by the constructor or by decoding.
		/// </summary>
		internal EncryptionAlgorithmInfo GetEncryptionParameters()
		{
			return contentEncryptionAlgorithm.GetEncryptionParameters();
		}
	}

	internal class RdnSequence : Asn1CollectionOf<RelativeDistinguishedName>, IAsn1Type
	{
		internal RdnSequence() : base(Asn1Tag.Sequence)
		{
		}
		/// <summary>
		/// Every component, whatever its tag, becomes a new RelativeDistinguishedName appended to
		/// Items, so the order of the encoding is kept.
		/// </summary>
		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			var item = new RelativeDistinguishedName();
			Items.Add(item);
			return item;
		}
	}

	internal class RelativeDistinguishedName : Asn1CollectionOf<AttributeTypeAndValue>, IAsn1Type
	{
		internal RelativeDistinguishedName() : base(Asn1Tag.Set)
		{
		}
		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			var item = new AttributeTypeAndValue();
			Items.Add(item);
			return item;
		}
	}

	internal class AttributeTypeAndValue : IAsn1Type
	{
		private readonly Asn1ObjectId oid;
		private readonly Asn1Raw attr;

		public AttributeTypeAndValue()
		{
			oid = new Asn1ObjectId();
			attr = new Asn1Raw();
		}

		public AttributeTypeAndValue(Oid oid, IAsn1Type value)
		{
			this.oid = new Asn1ObjectId(oid);
			// The value is serialized at construction and kept only as raw bytes, so Value returns
			// that encoding and Encode writes it verbatim.
			attr = new Asn1Raw(Asn1Writer.Serialize(value));
		}
		public Oid Oid => oid.Oid;
		public byte[] Value => attr.RawData;
		void IAsn1Type.BeginDecoding(Asn1Tag tag, bool constructed, int length)
		{
			Asn1.CheckTag(Asn1Tag.Sequence, tag, constructed);
		}

		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					return oid;
				case 1:
					return attr;
				default:
					return null;
			}
		}

		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Type.EndDecoding()
		{
		}

		void IAsn1Type.Encode(Asn1Writer writer)
		{
			writer.WriteValues(new IAsn1Type[] { oid, attr });
		}
	}
}
