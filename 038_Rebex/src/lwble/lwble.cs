/*
 * Holds identities for cryptographic algorithms as two value types. AlgorithmName pairs a required
 * name with an optional variant. When no variant is given, the constructor stores the name as the
 * variant, so HasVariant, FullName, equality and hashing all come from one composed string.
 * KeyAlgorithmSpec holds an asymmetric algorithm id with either a parameter name or a key size.
 * GetIdentifier turns these into a lowercase identifier and caches it, or returns empty while the
 * spec is unspecified.
 */
using System;
using Rebex.Security.Cryptography;

namespace lwble
{
	/// <summary>
	/// A name given with a variant equal to itself cannot be told apart from one given no variant,
	/// because the constructor puts the name in both fields.
	/// </summary>
	internal struct AlgorithmName : IEquatable<AlgorithmName>
	{
		private const char NullChar = '\0';

		private string _name;

		/// <summary>
		/// After either public constructor this is never empty; it holds the name itself when no
		/// variant was passed, which is what HasVariant tests.
		/// </summary>
		private string _variant;

		public string FullName
		{
			get
			{
				return this.BuildFullName();
			}
		}

		public string NameWithSuffix
		{
			get
			{
				return this.Name + bc.cg(2289);
			}
		}

		/// <summary>
		/// Without a variant the suffix is added to the name instead, so this equals
		/// NameWithSuffix.
		/// </summary>
		public string VariantWithSuffix
		{
			get
			{
				if (!this.HasVariant())
				{
					return this.NameWithSuffix;
				}
				return this.Variant + bc.cg(2289);
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
		}

		public string Variant
		{
			get
			{
				return this._variant;
			}
		}

		/// <summary>
		/// Each getter here builds a new value on every access, but == compares FullName, so two
		/// separate reads of the same property still compare equal.
		/// </summary>
		public static AlgorithmName Predefined01
		{
			get
			{
				return new AlgorithmName(bc.cg(23693));
			}
		}

		public static AlgorithmName Predefined02
		{
			get
			{
				return new AlgorithmName(bc.cg(23713));
			}
		}

		public static AlgorithmName Predefined03
		{
			get
			{
				return new AlgorithmName(bc.cg(23893));
			}
		}

		public static AlgorithmName Predefined04
		{
			get
			{
				return new AlgorithmName(bc.cg(23776));
			}
		}

		public static AlgorithmName Predefined05
		{
			get
			{
				return new AlgorithmName(bc.cg(23789));
			}
		}

		public static AlgorithmName Predefined06
		{
			get
			{
				return new AlgorithmName(bc.cg(23702));
			}
		}

		public static AlgorithmName Predefined07
		{
			get
			{
				return new AlgorithmName(bc.cg(22949));
			}
		}

		public static AlgorithmName Predefined08
		{
			get
			{
				return new AlgorithmName(bc.cg(22954));
			}
		}

		public static AlgorithmName Predefined09
		{
			get
			{
				return new AlgorithmName(bc.cg(23123));
			}
		}

		/// <summary>
		/// The FirstFamily members all pass bc.cg(45191) as the name and the SecondFamily members
		/// all pass bc.cg(23231). Matching letters share the same variant argument; for example,
		/// both VariantA members pass bc.cg(45194).
		/// </summary>
		public static AlgorithmName FirstFamilyVariantA
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45194));
			}
		}

		public static AlgorithmName FirstFamilyVariantB
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45242));
			}
		}

		public static AlgorithmName FirstFamilyVariantC
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45226));
			}
		}

		public static AlgorithmName SecondFamilyVariantA
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45194));
			}
		}

		public static AlgorithmName SecondFamilyVariantB
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45242));
			}
		}

		public static AlgorithmName SecondFamilyVariantC
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45226));
			}
		}

		public static AlgorithmName SecondFamilyVariantD
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45402));
			}
		}

		public static AlgorithmName FirstFamilyVariantD
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45402));
			}
		}

		public static AlgorithmName SecondFamilyVariantE
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45380));
			}
		}

		public static AlgorithmName FirstFamilyVariantE
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45380));
			}
		}

		public static AlgorithmName SecondFamilyVariantF
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45390));
			}
		}

		public static AlgorithmName FirstFamilyVariantF
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45390));
			}
		}

		public static AlgorithmName SecondFamilyVariantG
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(45432));
			}
		}

		public static AlgorithmName FirstFamilyVariantG
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(45432));
			}
		}

		public static AlgorithmName Predefined10
		{
			get
			{
				return new AlgorithmName(bc.cg(23223));
			}
		}

		public static AlgorithmName Predefined11
		{
			get
			{
				return new AlgorithmName(bc.cg(23227));
			}
		}

		public static AlgorithmName Predefined12
		{
			get
			{
				return new AlgorithmName(bc.cg(23086));
			}
		}

		public static AlgorithmName FirstFamilyVariantH
		{
			get
			{
				return new AlgorithmName(bc.cg(45191), bc.cg(24552));
			}
		}

		public static AlgorithmName SecondFamilyVariantH
		{
			get
			{
				return new AlgorithmName(bc.cg(23231), bc.cg(24552));
			}
		}

		public static AlgorithmName Predefined13
		{
			get
			{
				return new AlgorithmName(bc.cg(45410));
			}
		}

		/// <summary>
		/// Compares only the composed FullName strings, so ("X", "X") equals ("X") because both
		/// have the full name "X".
		/// </summary>
		public bool Equals(AlgorithmName other)
		{
			return string.Equals(this.FullName, other.FullName);
		}

		/// <summary>
		/// True only when a non-empty variant different from the name was passed to the
		/// constructor.
		/// </summary>
		public bool HasVariant()
		{
			return !this.Variant.Equals(this.Name);
		}

		/// <summary>
		/// Requires the exact runtime type before unboxing, so any other type returns false without
		/// throwing.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == base.GetType() && this.Equals((AlgorithmName)obj);
		}

		/// <summary>
		/// Hashes the same string that Equals compares, so equal values get equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			string fullName = this.FullName;
			if (fullName == null)
			{
				return 0;
			}
			return fullName.GetHashCode();
		}

		/// <summary>
		/// Boxes both operands, and object.Equals then reaches the overridden Equals above.
		/// </summary>
		public static bool operator ==(AlgorithmName left, AlgorithmName right)
		{
			return object.Equals(left, right);
		}

		public static bool operator !=(AlgorithmName left, AlgorithmName right)
		{
			return !object.Equals(left, right);
		}

		/// <summary>
		/// Returns the bare name when there is no variant; otherwise it passes the name and variant
		/// to jxerz.dzyvr with bc.cg(45415).
		/// </summary>
		private string BuildFullName()
		{
			if (!this.HasVariant())
			{
				return this.Name;
			}
			return jxerz.dzyvr(bc.cg(45415), this.Name, this.Variant);
		}

		public AlgorithmName(string name, string variant)
		{
			// Zeroes every field first, so the struct is fully assigned before each field is set
			// on its own.
			this = default(AlgorithmName);
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(bc.cg(23626));
			}
			this._name = name;
			// For example, ("A", null) or ("A", "") stores "A" as the variant, so HasVariant is
			// false and FullName is "A".
			string text = (string.IsNullOrEmpty(variant) ? name : variant);
			this._variant = text;
		}

		public AlgorithmName(string name)
			: this(name, string.Empty)
		{
		}
	}

	/// <summary>
	/// A mutable spec; callers fill in its properties after construction.
	/// </summary>
	internal class KeyAlgorithmSpec
	{
		public AsymmetricKeyAlgorithmId Algorithm
		{
			get
			{
				return this._algorithm;
			}
			set
			{
				this._algorithm = value;
			}
		}

		public string ParameterName
		{
			get
			{
				return this._parameterName;
			}
			set
			{
				this._parameterName = value;
			}
		}

		public int? KeySize
		{
			get
			{
				return this._keySize;
			}
			set
			{
				this._keySize = value;
			}
		}

		public bool HasParameterName
		{
			get
			{
				return !string.IsNullOrEmpty(this.ParameterName);
			}
		}

		/// <summary>
		/// Any non-empty parameter name makes this false whatever the size. With no name, a null, 0
		/// or -1 key size counts as unspecified, while 2048 does not.
		/// </summary>
		public bool IsUnspecified()
		{
			if (string.IsNullOrEmpty(this.ParameterName))
			{
				int? keySize = this.KeySize;
				int result;
				if (keySize == null)
				{
					result = 1;
				}
				else
				{
					keySize = this.KeySize;
					int limit = 0;
					// The non-short-circuit & evaluates both tests; the null test is already
					// settled by the outer branch.
					result = ((keySize.GetValueOrDefault() <= limit) & (keySize != null)) ? 1 : 0;
				}
				return result != 0;
			}
			return false;
		}

		/// <summary>
		/// KeySize may be null here and is passed as is.
		/// </summary>
		public override string ToString()
		{
			return jxerz.giyoa(bc.cg(45423), this.Algorithm, this.ParameterName, this.KeySize);
		}

		/// <summary>
		/// A parameter name takes precedence over the key size when both are set.
		/// </summary>
		public string GetIdentifier()
		{
			if (this.IsUnspecified())
			{
				return string.Empty;
			}
			if (this._cachedIdentifier != null)
			{
				return this._cachedIdentifier;
			}
			// With a name, the lowercase algorithm, bc.cg(2625), bc.cg(45374), bc.cg(2625) and the
			// name are joined by jxerz.kgazn; otherwise the lowercase algorithm and KeySize go to
			// jxerz.mzkuc.
			this._cachedIdentifier = (this.HasParameterName ? jxerz.kgazn(new string[] { this.Algorithm.ToString().ToLowerInvariant(), bc.cg(2625), bc.cg(45374), bc.cg(2625), this.ParameterName }) : jxerz.mzkuc(new object[] { this.Algorithm.ToString().ToLowerInvariant(), this.KeySize }));
			return this._cachedIdentifier;
		}

		/// <summary>
		/// A new spec has an empty name and a null size, so it is unspecified and GetIdentifier
		/// returns empty until a name or a positive size is set.
		/// </summary>
		public KeyAlgorithmSpec()
		{
			this.ParameterName = string.Empty;
			this.KeySize = null;
			this._cachedIdentifier = null;
		}

		private string _cachedIdentifier;

		private AsymmetricKeyAlgorithmId _algorithm;

		private string _parameterName;

		private int? _keySize;
	}
}
