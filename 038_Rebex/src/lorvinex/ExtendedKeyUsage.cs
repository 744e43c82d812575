/*
 * Holds a sequence of context-tagged general names and reads them back by tag. During decoding,
 * CreateChild turns each child position into a tag equal to the position minus 65536 and picks the
 * inner object for that tag: an OtherName for tag 0, an IA5 string for tags 1, 2 and 6, a name for
 * tag 4 and an octet string for tag 7. Any other position gets null. The Add methods build the
 * same tagged shapes for encoding, and the Get methods filter the list by tag and unwrap each
 * value. OtherName pairs an object identifier with an explicitly tagged value that is kept as raw
 * encoded bytes.
 */
using System.Collections.Generic;
using System.Net;

namespace lorvinex
{
	internal class GeneralNameCollection : AsnCollection<AsnTagged>, IAsnObject
	{
		internal GeneralNameCollection() : base(AsnType.Sequence)
		{
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			// Each recognised child is appended to the internal list before it is returned, so
			// decoded names keep their encoded order.
			if (position == 65536)
			{
				AsnTagged name = new AsnTagged(new OtherName(), position - 65536, AsnType.Sequence);
				InternalList.Add(name);
				return name;
			}
			if (position == 65537 || position == 65538 || position == 65542)
			{
				AsnTagged name = new AsnTagged(new AsnString(), position - 65536, AsnType.IA5String);
				InternalList.Add(name);
				return name;
			}
			else if (position == 65540)
			{
				AsnTagged name = new AsnTagged(new AsnName(), position - 65536, AsnType.Sequence);
				InternalList.Add(name);
				return name;
			}
			else if (position == 65543)
			{
				AsnTagged name = new AsnTagged(new AsnOctetString(), position - 65536, AsnType.OctetString);
				InternalList.Add(name);
				return name;
			}

			return null;
		}

		public void Add(ObjectIdentifier oid, IAsnObject value)
		{
			var otherName = new OtherName(oid, value);
			Add(new AsnTagged(otherName, 0, AsnType.Sequence));
		}

		public void AddName(string name, GeneralNameType type)
		{
			// The tag is the numeric value of the GeneralNameType, and the text is stored as ASCII
			// bytes.
			Add(new AsnTagged(new AsnString(AsnType.IA5String, EncodingHelper.Ascii.GetBytes(name)), (int)type, AsnType.IA5String));
		}

		public void AddIp(IPAddress value)
		{
			Add(new AsnTagged(new AsnOctetString(value.GetAddressBytes()), 7, AsnType.OctetString));
		}

		public string[] GetNames(GeneralNameType type)
		{
			int intType = (int)type;
			List<string> list = new List<string>();
			using (IEnumerator<AsnTagged> enumerator = InternalGetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AsnTagged name = enumerator.Current;
					// The cast assumes that entries with this tag hold an AsnString; that is true
					// for tags 1, 2 and 6, both as CreateChild builds them and as AddName builds
					// them.
					if (name.Tag == intType)
					{
						list.Add(((AsnString)name.Value).Value);
					}
				}
			}
			return list.ToArray();
		}

		public DistinguishedName[] GetDirectoryNames()
		{
			List<DistinguishedName> list = new List<DistinguishedName>();
			using (IEnumerator<AsnTagged> enumerator = InternalGetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AsnTagged name = enumerator.Current;
					if (name.Tag == 4)
					{
						list.Add(((AsnName)name.Value).Name);
					}
				}
			}
			return list.ToArray();
		}

		public IPAddress[] GetIPs()
		{
			List<IPAddress> list = new List<IPAddress>();
			using (IEnumerator<AsnTagged> enumerator = InternalGetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AsnTagged name = enumerator.Current;
					if (name.Tag == 7)
					{
						byte[] bytes = ((AsnOctetString)name.Value).Value;
						// Only 4-byte and 16-byte values become addresses; other lengths are
						// skipped instead of raising an error.
						if (bytes.Length == 4 || bytes.Length == 16)
						{
							list.Add(new IPAddress(bytes));
						}
					}
				}
			}
			return list.ToArray();
		}
	}

	internal class OtherName : IAsnObject
	{
		private readonly AsnObjectIdentifier typeIdentifier;
		private readonly AsnAny value;

		public OtherName()
		{
			typeIdentifier = new AsnObjectIdentifier();
			value = new AsnAny();
		}

		public OtherName(ObjectIdentifier type, IAsnObject value)
		{
			typeIdentifier = new AsnObjectIdentifier(type);
			// The value is encoded at once and kept as raw bytes in an AsnAny, which the Value
			// property returns.
			this.value = new AsnAny(AsnWriter.Encode(value));
		}

		public ObjectIdentifier TypeId
		{
			get
			{
				return typeIdentifier.Oid;
			}
		}

		public byte[] Value
		{
			get
			{
				if (value == null)
				{
					return null;
				}

				return value.Data;
			}
		}

		void IAsnObject.BeginDecode(AsnType type, bool constructed, int position)
		{
			AsnHelper.CheckType(AsnType.Sequence, type, constructed);
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			// Position 0 is the type identifier, and position 65536 is the value under explicit
			// tag 0 wrapping the existing AsnAny, which matches the layout that Encode writes.
			switch (position)
			{
				case 0:
					return typeIdentifier;

				case 65536:
					return new AsnExplicit(value, 0);

				default:
					return null;
			}
		}

		void IAsnObject.PutContent(byte[] buffer, int offset, int count)
		{
		}

		void IAsnObject.EndDecode()
		{
		}

		void IAsnObject.Encode(AsnWriter writer)
		{
			writer.WriteSequence(new IAsnObject[] { typeIdentifier, new AsnExplicit(value, 0) });
		}
	}
}
