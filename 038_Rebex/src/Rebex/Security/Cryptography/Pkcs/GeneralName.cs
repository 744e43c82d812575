using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Certificates;
using System.Net;
using System.Collections.Generic;

namespace Rebex.Security.Cryptography.Pkcs
{
	// GeneralName collection.
	internal class GeneralNameCollection : CryptographicCollection<GeneralName>, IAsn1Node
	{
		// Initializes collection instance.
		internal GeneralNameCollection()
			: base(Asn1Type.Sequence)
		{
		}

		// Asn1.IAsn1Node.
		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// Every child of the sequence becomes a GeneralName regardless of its tag; the element
			// picks its own kind later, in Begin.
			GeneralName name = new GeneralName();
			Items.Add(name);
			return name;
		}

		// Adds a new OtherName to the collection.
		public void AddOtherName(ObjectIdentifier type, IAsn1Node value)
		{
			this.Add(new GeneralName(type, value));
		}

		// Adds specified name to the collection.
		public void Add(string name, GeneralNameKind kind)
		{
			this.Add(new GeneralName(name, kind));
		}

		// Adds specified IP address to the collection.
		public void AddIPAddress(IPAddress address)
		{
			this.Add(new GeneralName(address));
		}

		// Gets specified names.
		public string[] GetNames(GeneralNameKind kind)
		{
			List<string> output = new List<string>();
			foreach (GeneralName i in this)
			{
				// The kind must be Rfc822, Dns or Uri, whose inner node is a StringNode; any other
				// kind fails the cast.
				if (i.Kind == kind)
					output.Add(((StringNode)i.Inner).StringValue);
			}
			return output.ToArray();
		}

		// Gets directory names.
		public DistinguishedName[] GetDirectoryNames()
		{
			List<DistinguishedName> output = new List<DistinguishedName>();
			foreach (GeneralName i in this)
			{
				if (i.Kind == GeneralNameKind.DirectoryName)
					output.Add(((DistinguishedNameNode)i.Inner).Value);
			}
			return output.ToArray();
		}

		// Gets specified IP addresses.
		public IPAddress[] GetIPAddresses()
		{
			List<IPAddress> output = new List<IPAddress>();
			foreach (GeneralName i in this)
			{
				if (i.Kind == GeneralNameKind.IPAddress)
				{
					byte[] bytes = ((OctetStringNode)i.Inner).Value;
					// Only 4-byte (IPv4) and 16-byte (IPv6) values become addresses. Other lengths
					// are skipped here instead of letting the IPAddress constructor throw.
					if (bytes.Length == 4 || bytes.Length == 16)
						output.Add(new IPAddress(bytes));
				}
			}
			return output.ToArray();
		}
	} // GeneralName collection.

	// GeneralName as specified by RFC 5280. 
	//     http://tools.ietf.org/html/rfc5280 
	//
	// GeneralName ::= CHOICE {
	//      otherName                       [0]     OtherName,
	//      rfc822Name                      [1]     IA5String,
	//      dNSName                         [2]     IA5String,
	//      x400Address                     [3]     ORAddress,
	//      directoryName                   [4]     Name,
	//      ediPartyName                    [5]     EDIPartyName,
	//      uniformResourceIdentifier       [6]     IA5String,
	//      iPAddress                       [7]     OCTET STRING,
	//      registeredID                    [8]     OBJECT IDENTIFIER }
	//
	// We omit X.400 (never used, never supported) and EDIPartyName (never used).
	internal class GeneralName : IAsn1Node
	{
		private GeneralNameKind _kind;
		private IAsn1Node _inner;

		// Gets inner object representing the name.
		internal IAsn1Node Inner
		{
			get
			{
				return _inner;
			}
		}

		// Gets GeneralName kind.
		public GeneralNameKind Kind
		{
			get
			{
				return _kind;
			}
		}

		// Initializes GeneralName instance.
		public GeneralName()
		{
		}

		// Initializes GeneralName instance.
		public GeneralName(ObjectIdentifier type, IAsn1Node value)
		{
			_kind = GeneralNameKind.OtherName;
			_inner = new OtherName(type, value);
		}

		// Initializes GeneralName instance.
		public GeneralName(string name, GeneralNameKind kind)
		{
			_kind = kind;
			// The kind is not checked, so callers must pass a string kind. The text is written as
			// an ASCII IA5String.
			_inner = new StringNode(Asn1Type.IA5String, EncodingTools.ASCII, name);
		}

		// Initializes GeneralName instance.
		public GeneralName(DistinguishedName dn)
		{
			_kind = GeneralNameKind.DirectoryName;
			_inner = new DistinguishedNameNode(dn);
		}

		// Initializes GeneralName instance.
		public GeneralName(IPAddress address)
		{
			_kind = GeneralNameKind.IPAddress;
			_inner = new OctetStringNode(address.GetAddressBytes());
		}

		// Attempts to get this name as DistinguishedName.
		public DistinguishedName TryGetDN()
		{
			if (_kind != GeneralNameKind.DirectoryName)
				return null;
			return ((DistinguishedNameNode)_inner).Value;
		}

		// Attempts to get this name as IP address.
		public IPAddress TryGetIP()
		{
			if (_kind != GeneralNameKind.IPAddress)
				return null;
			// No length check here, unlike GetIPAddresses, so a value that is not 4 or 16 bytes
			// long makes the IPAddress constructor throw.
			return new IPAddress(((OctetStringNode)_inner).Value);
		}

		// Attempts to get this name as string.
		public string TryGetString()
		{
			switch (_kind)
			{
				case GeneralNameKind.Rfc822:
				case GeneralNameKind.Dns:
				case GeneralNameKind.Uri:
					return ((StringNode)_inner).StringValue;
				case GeneralNameKind.DirectoryName:
					return ((DistinguishedNameNode)_inner).Value.ToString();
				case GeneralNameKind.IPAddress:
					return new IPAddress(((OctetStringNode)_inner).Value).ToString();
				default:
					// OtherName, registeredID and unsupported kinds have no string form.
					return null;
			}
		}

		// Asn1.IAsn1Node.
		public void Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Tagged, type, constructed);
			// Context tags arrive as 65536 plus the tag number. For example, dNSName [2] gives
			// position 65538 and kind 2, so the GeneralNameKind values must equal the tag numbers.
			_kind = (GeneralNameKind)(position - 65536);
			switch (_kind)
			{
				case GeneralNameKind.OtherName:
					_inner = new OtherName();
					// The implicit tag hides the universal type, so the inner node is started with
					// the type that this CHOICE alternative stands for.
					type = Asn1Type.Sequence;
					break;
				case GeneralNameKind.Rfc822:
				case GeneralNameKind.Dns:
				case GeneralNameKind.Uri:
					_inner = new StringNode();
					type = Asn1Type.IA5String;
					break;
				case GeneralNameKind.DirectoryName:
					_inner = new DistinguishedNameNode();
					type = Asn1Type.Sequence;
					break;
				case GeneralNameKind.IPAddress:
					_inner = new OctetStringNode();
					type = Asn1Type.OctetString;
					break;
				default:
					_inner = new RawNode();
					type = Asn1Type.Unknown;
					break;
			}
			// Unsupported kinds are kept as raw bytes, and their Begin is not called with a type.
			if (type != Asn1Type.Unknown)
				_inner.Begin(type, constructed, position);
		}

		// Asn1.IAsn1Node.
		public IAsn1Node CreateNode(Asn1Type type, bool constructed, int position)
		{
			return _inner.CreateNode(type, constructed, position);
		}

		// Asn1.IAsn1Node.
		public void GrowNode(byte[] buffer, int offset, int count)
		{
			_inner.GrowNode(buffer, offset, count);
		}

		// Asn1.IAsn1Node.
		public void Finish()
		{
			_inner.Finish();
		}

		// Asn1.IAsn1Node.
		void IAsn1Node.Save(Asn1Encoder output)
		{
			// tagged by enclosing GeneralNames sequence
			if (_kind == GeneralNameKind.DirectoryName)
				output.WriteExplicit((int)_kind, _inner);
			else
				output.WriteImplicit((int)_kind, _inner);
		}
	} // GeneralName.

	// OtherName as specified by RFC 5280.
	//     http://tools.ietf.org/html/rfc5280
	//
	// OtherName ::= SEQUENCE {
	//      type-id    OBJECT IDENTIFIER,
	//      value      [0] EXPLICIT ANY DEFINED BY type-id }
	internal class OtherName : IAsn1Node
	{
		// internal data
		private readonly OidNode _type;
		private readonly RawNode _value;

		// Initializes OtherName instance.
		public OtherName()
		{
			_type = new OidNode();
			_value = new RawNode();
		}

		// Initializes OtherName instance.
		public OtherName(ObjectIdentifier type, IAsn1Node value)
		{
			_type = new OidNode(type);
			// The value is encoded to bytes when the name is built, so changes made to the node
			// afterwards are not saved.
			_value = new RawNode(Asn1Encoder.Encode(value));
		}

		// Gets type of the other name.
		public ObjectIdentifier Type
		{
			get
			{
				return _type.Oid;
			}
		}

		// Gets value of the other name.
		public byte[] Value
		{
			get
			{
				if (_value == null)
					return null;
				return _value.Value;
			}
		}

		// Asn1.IAsn1Node.
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		// Asn1.IAsn1Node.
		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				case 0:
					return _type;
				// Position 0 is the type-id OID, and 65536 is the [0] EXPLICIT value. Any further
				// element yields null.
				case 65536:
					return new ExplicitNode(_value, 0);
				default:
					return null;
			}
		}

		// Asn1.IAsn1Node.
		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		// Asn1.IAsn1Node.
		void IAsn1Node.Finish()
		{
		}

		// Asn1.IAsn1Node.
		void IAsn1Node.Save(Asn1Encoder output)
		{
			// tagged by enclosing GeneralName
			output.WriteSequence(
				_type,
				new ExplicitNode(_value, 0));
		}
	} // OtherName
}
