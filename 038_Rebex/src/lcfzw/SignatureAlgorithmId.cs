using System;
using System.Security.Cryptography;

namespace lcfzw
{
	/// <summary>
	/// Represents a signature algorithm identifier.
	/// </summary>
	internal class SignatureAlgorithmId : IEquatable<SignatureAlgorithmId>
	{
		private const char NullChar = '\0';

		private readonly string algorithmName;
		private readonly string specializedAlgorithmName;
		private string id;
		private string prefix;
		private string suffix;

		#region static

		#region RSA names

		/// <summary>
		/// The static entries are created during type initialization in declaration order. Each one
		/// goes through the public constructor, so an empty name from ay.bs would throw at type
		/// load.
		/// </summary>
		private static readonly SignatureAlgorithmId rsaPkcs1Md5 = new SignatureAlgorithmId(ay.bs(21065));
		private static readonly SignatureAlgorithmId rsaPkcs1Sha1 = new SignatureAlgorithmId(ay.bs(21045));
		private static readonly SignatureAlgorithmId rsaPkcs1Sha256 = new SignatureAlgorithmId(ay.bs(21025));
		private static readonly SignatureAlgorithmId rsaPkcs1Sha384 = new SignatureAlgorithmId(ay.bs(21108));
		private static readonly SignatureAlgorithmId rsaPkcs1Sha512 = new SignatureAlgorithmId(ay.bs(21097));
		private static readonly SignatureAlgorithmId rsaPkcs1 = new SignatureAlgorithmId(ay.bs(21086));

		#endregion

		#region DSA names

		private static readonly SignatureAlgorithmId dsa = new SignatureAlgorithmId(ay.bs(22833));
		private static readonly SignatureAlgorithmId microsoftDssSha1 = new SignatureAlgorithmId(ay.bs(22826));
		private static readonly SignatureAlgorithmId oiwDsaWithSha = new SignatureAlgorithmId(ay.bs(22819));

		#endregion

		#region ECDSA names

		/// <summary>
		/// Entries with two arguments are specialized whenever the second name differs from the
		/// first. Equality then distinguishes them by the combined Id.
		/// </summary>
		private static readonly SignatureAlgorithmId ecdsaSecp256r1 = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36476));
		private static readonly SignatureAlgorithmId ecdsaSecp384r1 = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36460));
		private static readonly SignatureAlgorithmId ecdsaSecp521r1 = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36444));
		private static readonly SignatureAlgorithmId dragonflySecp256r1 = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36476));
		private static readonly SignatureAlgorithmId dragonflySecp384r1 = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36460));
		private static readonly SignatureAlgorithmId dragonflySecp521r1 = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36444));
		private static readonly SignatureAlgorithmId dragonflySecp256k1 = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36428));
		private static readonly SignatureAlgorithmId ecdsaSecp256k1 = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36428));
		private static readonly SignatureAlgorithmId dragonflyRsa = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36418));
		private static readonly SignatureAlgorithmId ecdsaRsa = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36418));
		private static readonly SignatureAlgorithmId dragonflyDiffieHellman = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36408));
		private static readonly SignatureAlgorithmId ecdsaDiffieHellman = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36408));
		private static readonly SignatureAlgorithmId dragonflyX942DH = new SignatureAlgorithmId(ay.bs(22583), ay.bs(36398));
		private static readonly SignatureAlgorithmId ecdsaX942DH = new SignatureAlgorithmId(ay.bs(36737), ay.bs(36398));
		
		#endregion

		#region Ed25519 names

		private static readonly SignatureAlgorithmId ecdsaEd25519 = new SignatureAlgorithmId(ay.bs(36737), ay.bs(24428));
		private static readonly SignatureAlgorithmId dragonflyEd25519 = new SignatureAlgorithmId(ay.bs(22583), ay.bs(24428));

		#endregion

		#region other specialized algorithms

		private static readonly SignatureAlgorithmId sshRsa = new SignatureAlgorithmId(ay.bs(22591));
		private static readonly SignatureAlgorithmId sshDss = new SignatureAlgorithmId(ay.bs(22587));

		#endregion

		#region other algorithms

		private static readonly SignatureAlgorithmId x509 = new SignatureAlgorithmId(ay.bs(22950));

		#endregion

		#region unknown algorithm

		/// <summary>
		/// Unknown is an ordinary non-specialized entry. It equals any other instance whose Id is
		/// the same name.
		/// </summary>
		private static readonly SignatureAlgorithmId unknown = new SignatureAlgorithmId(ay.bs(36388));

		#endregion

		/// <summary>
		/// RSA-PKCS1-Md5 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId RsaPkcs1Md5 => rsaPkcs1Md5;

		/// <summary>
		/// RSA-PKCS1-Sha1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId RsaPkcs1Sha1 => rsaPkcs1Sha1;

		/// <summary>
		/// RSA-PKCS1-Sha256 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId RsaPkcs1Sha256 => rsaPkcs1Sha256;

		/// <summary>
		/// RSA-PKCS1-Sha384 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId RsaPkcs1Sha384 => rsaPkcs1Sha384;

		/// <summary>
		/// RSA-PKCS1-Sha512 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId RsaPkcs1Sha512 => rsaPkcs1Sha512;

		/// <summary>
		/// RSA-PKCS1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId RsaPkcs1 => rsaPkcs1;

		/// <summary>
		/// DSA algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId Dsa => dsa;

		/// <summary>
		/// Microsoft DSS-Sha1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId MicrosoftDssSha1 => microsoftDssSha1;

		/// <summary>
		/// OIW DSA-WithSha algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId OiwDsaWithSha => oiwDsaWithSha;

		/// <summary>
		/// ECDSA-Secp256r1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaSecp256r1 => ecdsaSecp256r1;

		/// <summary>
		/// ECDSA-Secp384r1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaSecp384r1 => ecdsaSecp384r1;

		/// <summary>
		/// ECDSA-Secp521r1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaSecp521r1 => ecdsaSecp521r1;

		/// <summary>
		/// Dragonfly-Secp256r1 specialized algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflySecp256r1 => dragonflySecp256r1;

		/// <summary>
		/// Dragonfly-Secp384r1 specialized algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflySecp384r1 => dragonflySecp384r1;

		/// <summary>
		/// Dragonfly-Secp521r1 specialized algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflySecp521r1 => dragonflySecp521r1;

		/// <summary>
		/// Dragonfly-Secp256k1 specialized algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflySecp256k1 => dragonflySecp256k1;

		/// <summary>
		/// ECDSA-Secp256k1 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaSecp256k1 => ecdsaSecp256k1;

		/// <summary>
		/// Dragonfly-RSA algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflyRsa => dragonflyRsa;

		/// <summary>
		/// ECDSA-RSA algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaRsa => ecdsaRsa;

		/// <summary>
		/// Dragonfly-DiffieHellman algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflyDiffieHellman => dragonflyDiffieHellman;

		/// <summary>
		/// ECDSA-DiffieHellman algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaDiffieHellman => ecdsaDiffieHellman;

		/// <summary>
		/// Dragonfly-X942DH algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflyX942DH => dragonflyX942DH;

		/// <summary>
		/// ECDSA-X942DH algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaX942DH => ecdsaX942DH;

		/// <summary>
		/// ECDSA-Ed25519 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId EcdsaEd25519 => ecdsaEd25519;

		/// <summary>
		/// Dragonfly-Ed25519 algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId DragonflyEd25519 => dragonflyEd25519;

		/// <summary>
		/// SSH-RSA algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId SshRsa => sshRsa;

		/// <summary>
		/// SSH-DSS algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId SshDss => sshDss;

		/// <summary>
		/// X.509 certificate algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId X509 => x509;

		/// <summary>
		/// Unknown algorithm ID.
		/// </summary>
		public static SignatureAlgorithmId Unknown => unknown;

		#endregion

		#region construction

		#region public constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SignatureAlgorithmId"/> class.
		/// </summary>
		/// <param name="algorithm">Core algorithm name.</param>
		/// <param name="specializedAlgorithm">Specialized algorithm name. If empty, the core algorithm name is used.</param>
		/// <exception cref="ArgumentException"/>
		public SignatureAlgorithmId(string algorithm, string specializedAlgorithm)
		{
			// A null or empty core name is rejected here, so AlgorithmName is never null or empty
			// on any instance and the string comparisons below can call members on it.
			if (string.IsNullOrEmpty(algorithm))
				throw new ArgumentException(ay.bs(21258));

			// A null or empty specialized name falls back to the core name. new
			// SignatureAlgorithmId("a"), ("a", "") and ("a", null) therefore all carry the same
			// names, report IsSpecialized() as false and share one Id.
			this.algorithmName = algorithm;
			// Both names are stored before Prefix, Suffix and Id are set, because BuildId reads
			// AlgorithmName and SpecializedAlgorithmName through IsSpecialized; moving Id =
			// BuildId() above these assignments would build it from nulls.
			this.specializedAlgorithmName = !string.IsNullOrEmpty(specializedAlgorithm) ? specializedAlgorithm : algorithm;

			// Prefix depends only on the core name, so every entry built with the same first
			// argument (for example, all ECDSA or all Dragonfly entries above) shares one Prefix.
			Prefix = algorithm + ay.bs(3634);
			// Suffix uses the resolved specialized name. For a non-specialized entry it matches
			// Prefix.
			Suffix = this.specializedAlgorithmName + ay.bs(3634);
			// Id is set once here and only read afterwards. Equality and hashing rely on it not
			// changing after construction.
			Id = BuildId();
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SignatureAlgorithmId"/> class for non-specialized signature algorithms.
		/// </summary>
		/// <param name="algorithm">Algorithm name.</param>
		/// <exception cref="ArgumentException"/>
		public SignatureAlgorithmId(string algorithm)
			: this(algorithm, String.Empty)
		{
		}

		#endregion

		#endregion

		#region properties

		/// <summary>
		/// Gets the identifier of the signature algorithm.
		/// </summary>
		public string Id
		{
			get => id;
			private set => id = value;
		}

		/// <summary>
		/// Gets the prefix common to all signature algorithms of this type.
		/// </summary>
		public string Prefix
		{
			get => prefix;
			private set => prefix = value;
		}

		/// <summary>
		/// Gets the suffix which is specialized for this particular algorithm type.
		/// </summary>
		public string Suffix
		{
			get => suffix;
			private set => suffix = value;
		}

		/// <summary>
		/// Gets the name of the core algorithm corresponding to this instance.
		/// </summary>
		public string AlgorithmName => this.algorithmName;

		/// <summary>
		/// Gets the name of the specialized signature algorithm corresponding to this instance.
		/// </summary>
		public string SpecializedAlgorithmName => this.specializedAlgorithmName;

		#endregion

		#region equality

		#region public methods

		/// <summary>
		/// Determines whether the specified instance is equal to this instance.
		/// </summary>
		public bool Equals(SignatureAlgorithmId other)
		{
			// The == operator below goes through object.Equals and does not recurse into this
			// check.
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			// This is an ordinal, case-sensitive comparison of Id alone. Two separately
			// constructed instances with the same names compare equal, not only the shared static
			// entries.
			return string.Equals(Id, other.Id);
		}

		/// <summary>
		/// Determines whether the specialized algorithm name of this instance differs from its core algorithm name.
		/// </summary>
		public bool IsSpecialized() => !(SpecializedAlgorithmName.Equals(AlgorithmName));

		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="obj">The object to compare with this instance.</param>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// This requires the exact runtime type. A derived type never equals a base instance
			// here, even with the same Id.
			if (obj.GetType() != GetType())
				return false;

			return Equals((SignatureAlgorithmId)obj);
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is based on Id only, in line with Equals, so instances with equal Ids land
			// in the same dictionary or set bucket.
			return Id == null ? 0 : Id.GetHashCode();
		}

		/// <summary>
		/// Determines whether two algorithm ID instances are equal. Equality depends on <see cref="Id"/>.
		/// </summary>
		/// <param name="left">The first instance to compare.</param>
		/// <param name="right">The second instance to compare.</param>
		public static bool operator ==(SignatureAlgorithmId left, SignatureAlgorithmId right)
		{
			// object.Equals treats two null operands as equal and one null operand as unequal
			// before calling the override, so comparing against null is allowed.
			return object.Equals(left, right);
		}

		/// <summary>
		/// Determined whether two algorithm ID instances are not equal. Equality depends on <see cref="Id"/>.
		/// </summary>
		/// <param name="left">The first instance to compare.</param>
		/// <param name="right">The second instance to compare.</param>
		public static bool operator !=(SignatureAlgorithmId left, SignatureAlgorithmId right)
		{
			return !object.Equals(left, right);
		}

		#endregion

		#region private methods

		/// <summary>
		/// A non-specialized Id is exactly the core name. A specialized Id is composed from both
		/// names, so two entries with the same core but different specializations get different
		/// Ids.
		/// </summary>
		private string BuildId()
		{
			return !IsSpecialized() ? AlgorithmName : peqfc.pbxdt(ay.bs(36745), AlgorithmName, SpecializedAlgorithmName);
		}

		#endregion

		#endregion
	}
}
