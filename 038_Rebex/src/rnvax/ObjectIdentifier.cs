using System;

namespace rnvax {
	/// <summary>
	/// Represents an algorithm object identifier with an optional friendly name.
	/// </summary>
	internal class ObjectIdentifier : IEquatable<ObjectIdentifier>
	{
		/// <summary>
		/// These well-known identifiers are shared single instances created once at type
		/// initialization. Each one's OID and name are fixed at construction and cannot change
		/// later.
		/// </summary>
		private static readonly ObjectIdentifier pkcs1Encryption = new ObjectIdentifier(ap.bk(829));
		private static readonly ObjectIdentifier pkcs1Sha1Signature = new ObjectIdentifier(ap.bk(809));
		private static readonly ObjectIdentifier pkcs1Sha256Signature = new ObjectIdentifier(ap.bk(773));
		private static readonly ObjectIdentifier pkcs1Sha512Signature = new ObjectIdentifier(ap.bk(872));
		private static readonly ObjectIdentifier rsaesPss = new ObjectIdentifier(ap.bk(861));
		private static readonly ObjectIdentifier rsassaPss = new ObjectIdentifier(ap.bk(834));
		private static readonly ObjectIdentifier diffieHellman = new ObjectIdentifier(ap.bk(2069));
		private static readonly ObjectIdentifier rsaEncryption = new ObjectIdentifier(ap.bk(2078));
		private static readonly ObjectIdentifier dss = new ObjectIdentifier(ap.bk(2055));
		/// <summary>
		/// The identifiers from here down take a second argument as their name. Several share an
		/// OID and differ only by name, and they still compare unequal, because equality uses the
		/// combined full name.
		/// </summary>
		private static readonly ObjectIdentifier sha1 = new ObjectIdentifier(ap.bk(57189), ap.bk(57184));
		private static readonly ObjectIdentifier sha512 = new ObjectIdentifier(ap.bk(57189), ap.bk(57168));
		private static readonly ObjectIdentifier sha3With256 = new ObjectIdentifier(ap.bk(57189), ap.bk(57152));
		private static readonly ObjectIdentifier sha3With512 = new ObjectIdentifier(ap.bk(2347), ap.bk(57184));
		private static readonly ObjectIdentifier blake2b = new ObjectIdentifier(ap.bk(2347), ap.bk(57168));
		private static readonly ObjectIdentifier blake2s = new ObjectIdentifier(ap.bk(2347), ap.bk(57152));
		private static readonly ObjectIdentifier ripemd160 = new ObjectIdentifier(ap.bk(2347), ap.bk(57136));
		private static readonly ObjectIdentifier ripemd128 = new ObjectIdentifier(ap.bk(57189), ap.bk(57136));
		private static readonly ObjectIdentifier keccak = new ObjectIdentifier(ap.bk(2347), ap.bk(57126));
		private static readonly ObjectIdentifier keccak128 = new ObjectIdentifier(ap.bk(57189), ap.bk(57126));
		private static readonly ObjectIdentifier keccak192 = new ObjectIdentifier(ap.bk(2347), ap.bk(57132));
		private static readonly ObjectIdentifier keccak192Variant = new ObjectIdentifier(ap.bk(57189), ap.bk(57132));
		private static readonly ObjectIdentifier keccak256 = new ObjectIdentifier(ap.bk(2347), ap.bk(57106));
		private static readonly ObjectIdentifier keccak256Variant = new ObjectIdentifier(ap.bk(57189), ap.bk(57106));
		private static readonly ObjectIdentifier groestl512 = new ObjectIdentifier(ap.bk(57189), ap.bk(3664));
		private static readonly ObjectIdentifier gost3411 = new ObjectIdentifier(ap.bk(2347), ap.bk(3664));
		private static readonly ObjectIdentifier groestl256 = new ObjectIdentifier(ap.bk(2339));
		private static readonly ObjectIdentifier finnishHashFunctions = new ObjectIdentifier(ap.bk(2351));
		private static readonly ObjectIdentifier tiger192 = new ObjectIdentifier(ap.bk(2202));
		private static readonly ObjectIdentifier pkcs12Sha1TripleDes = new ObjectIdentifier(ap.bk(57112));
		private readonly string rawOid;
		private readonly string rawName;
		private const char nullChar = '\0';
		private string fullName;
		private string oidPart;
		private string namePart;

		/// <summary>
		/// Initializes a new instance of the <see cref="ObjectIdentifier"/> class.
		/// </summary>
		/// <param name="objectId">A string representation of the OID.</param>
		/// <param name="name">An optional friendly name of the identifier which completes the OID backing <see cref="ObjectIdentifier.FullName"/>.</param>
		/// <exception cref="ArgumentException">
		/// <paramref name="objectId"/> is <see langword="null" /> or <see cref="string.Empty"/>.
		/// </exception>
		public ObjectIdentifier(string objectId, string name)
		{
			// A null or empty OID is rejected up front, so RawOid is never empty and can stand in
			// as the name when none is given.
			if (string.IsNullOrEmpty(objectId))
				throw new ArgumentException(ap.bk(766));
			rawOid = objectId;
			// OidPart and NamePart hold the raw values with the same suffix appended. They do not
			// feed into FullName or equality.
			oidPart = objectId + ap.bk(24342);
			// An empty or null name falls back to the OID itself. HasName relies on that, so an
			// identifier built without a name reports no name.
			rawName = string.IsNullOrEmpty(name) ? objectId : name;
			namePart = rawName + ap.bk(24342);
			// This must run last, because BuildFullName reads RawOid and RawName, which are only
			// set above. The full name is computed once here and never recomputed, since the raw
			// values are readonly.
			fullName = BuildFullName();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ObjectIdentifier"/> class.
		/// </summary>
		/// <param name="objectId"></param>
		public ObjectIdentifier(string objectId) : this(objectId, string.Empty)
		{
		}

		/// <summary>
		/// The full name of the identifier, consisting of the OID and name parts.
		/// </summary>
		public string FullName
		{
			get { return fullName; }
			private set { fullName = value; }
		}

		/// <summary>
		/// The OID part of the identifier name.
		/// </summary>
		public string OidPart
		{
			get { return oidPart; }
			private set { oidPart = value; }
		}

		/// <summary>
		/// The name part of the identifier.
		/// </summary>
		public string NamePart
		{
			get { return namePart; }
			private set { namePart = value; }
		}

		/// <summary>
		/// Provides the "raw" OID value.
		/// </summary>
		public string RawOid
		{
			get { return rawOid; }
		}

		/// <summary>
		/// Provides the "raw" name value.
		/// </summary>
		public string RawName
		{
			get { return rawName; }
		}

		public static ObjectIdentifier Pkcs1Encryption
		{
			get { return pkcs1Encryption; }
		}

		public static ObjectIdentifier Pkcs1Sha1Signature
		{
			get { return pkcs1Sha1Signature; }
		}

		public static ObjectIdentifier Pkcs1Sha256Signature
		{
			get { return pkcs1Sha256Signature; }
		}

		public static ObjectIdentifier Pkcs1Sha512Signature
		{
			get { return pkcs1Sha512Signature; }
		}

		public static ObjectIdentifier RsaesPss
		{
			get { return rsaesPss; }
		}

		public static ObjectIdentifier RsassaPss
		{
			get { return rsassaPss; }
		}

		public static ObjectIdentifier DiffieHellman
		{
			get { return diffieHellman; }
		}

		public static ObjectIdentifier RsaEncryption
		{
			get { return rsaEncryption; }
		}

		public static ObjectIdentifier Dss
		{
			get { return dss; }
		}

		public static ObjectIdentifier Sha1
		{
			get { return sha1; }
		}

		public static ObjectIdentifier Sha512
		{
			get { return sha512; }
		}

		public static ObjectIdentifier Sha3With256
		{
			get { return sha3With256; }
		}

		public static ObjectIdentifier Sha3With512
		{
			get { return sha3With512; }
		}

		public static ObjectIdentifier Blake2b
		{
			get { return blake2b; }
		}

		public static ObjectIdentifier Blake2s
		{
			get { return blake2s; }
		}

		public static ObjectIdentifier Ripemd160
		{
			get { return ripemd160; }
		}

		public static ObjectIdentifier Ripemd128
		{
			get { return ripemd128; }
		}

		public static ObjectIdentifier Keccak
		{
			get { return keccak; }
		}

		public static ObjectIdentifier Keccak128
		{
			get { return keccak128; }
		}

		public static ObjectIdentifier Keccak192
		{
			get { return keccak192; }
		}

		public static ObjectIdentifier Keccak192Variant
		{
			get { return keccak192Variant; }
		}

		public static ObjectIdentifier Keccak256
		{
			get { return keccak256; }
		}

		public static ObjectIdentifier Keccak256Variant
		{
			get { return keccak256Variant; }
		}

		public static ObjectIdentifier Gost3411
		{
			get { return gost3411; }
		}

		public static ObjectIdentifier Groestl512
		{
			get { return groestl512; }
		}

		public static ObjectIdentifier Groestl256
		{
			get { return groestl256; }
		}

		public static ObjectIdentifier FinnishHashFunctions
		{
			get { return finnishHashFunctions; }
		}

		public static ObjectIdentifier Tiger192
		{
			get { return tiger192; }
		}

		public static ObjectIdentifier Pkcs12Sha1TripleDes
		{
			get { return pkcs12Sha1TripleDes; }
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(ObjectIdentifier other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Equality compares only FullName, so two instances built from the same OID and name
			// are equal even when they are different objects. The same OID with different names is
			// not equal, and neither is one instance with a name and one without. The comparison
			// is ordinal and case-sensitive.
			return string.Equals(FullName, other.FullName);
		}

		/// <summary>Returns a value indicating whether the name portion of the identifier is available.</summary>
		public bool HasName()
		{
			// This is true only when a distinct name was supplied. A name passed in that equals
			// the OID text counts as no name, just like an empty or null name.
			return !RawName.Equals(RawOid);
		}

		/// <summary>Determines whether the specified object is equal to the current object.</summary>
		/// <returns>
		/// <see langword="true" /> if the specified object  is equal to the current object; otherwise, <see langword="false" />.
		/// </returns>
		/// <param name="obj">The object to compare with the current object. </param>
		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// The exact runtime type must match, so a derived instance never equals a base
			// instance, even with the same FullName. This keeps Equals symmetric.
			if (obj.GetType() != GetType())
				return false;
			return Equals((ObjectIdentifier)obj);
		}

		/// <summary>Serves as the default hash function. </summary>
		/// <returns>A hash code for the current object.</returns>
		public override int GetHashCode()
		{
			// The hash comes from FullName, as equality does, so equal identifiers land in the
			// same bucket of a dictionary or set. FullName is always set by the constructor, so
			// the zero fallback is not reached through the shown constructors.
			if (FullName is not null)
				return FullName.GetHashCode();
			return 0;
		}

		/// <summary>
		/// Indicates whether two objects are equal.
		/// </summary>
		public static bool operator ==(ObjectIdentifier left, ObjectIdentifier right)
		{
			// This calls the static object.Equals, which handles two nulls (true) and one null
			// (false) before calling the virtual Equals. So == never throws on null operands.
			return Equals(left, right);
		}

		/// <summary>
		/// Indicates whether two objects are different.
		/// </summary>
		public static bool operator !=(ObjectIdentifier left, ObjectIdentifier right)
		{
			return !Equals(left, right);
		}

		private string BuildFullName()
		{
			// Without a distinct name the full name is just the OID. With one, the OID and name
			// are combined through a format string, so equality and hashing depend on both parts.
			if (HasName())
				return yvhib.ypdtm(ap.bk(57213), RawOid, RawName);
			return RawOid;
		}
	}
}
