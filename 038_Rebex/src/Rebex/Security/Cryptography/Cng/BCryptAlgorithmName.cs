/*
 * Pairs a base CNG algorithm name with an optional specific variant such as a curve, and derives
 * from them one combined name for equality and hashing. It also gives versions of the names that
 * end in a NUL character, through the Win32Name properties. The static properties build the
 * standard names anew on each access. BCryptAlgorithmTraits describes an asymmetric key by
 * algorithm id plus either a curve or a key size, and lazily builds and caches a lowercase
 * composite name from them.
 */
using System;
using Rebex.Utils;

namespace Rebex.Security.Cryptography.Cng
{
    #region BCryptAlgorithmName

    /// <summary>
    /// Equality is by FullAlgorithmName, so ("ECDH", "ECDH") and ("ECDH") are equal values.
    /// </summary>
    internal struct BCryptAlgorithmName : IEquatable<BCryptAlgorithmName>
    {
        /// <summary>
        /// Appended to names to form NUL-terminated strings.
        /// </summary>
        const char C_STRING_TERMINATING_CHAR = '\x0000';

        [ReadOnlyField]
        string _algorithm;
        [ReadOnlyField]
        string _specificAlgorithm;

        #region Constructors
        public BCryptAlgorithmName(string algorithm, string specializedAlgorithm)
            : this()
        {
            // A null or empty base name is rejected.
            if (String.IsNullOrEmpty(algorithm))
                throw new ArgumentException("algorithm");

            _algorithm = algorithm;
            // A null or empty variant falls back to the base name, so a plain algorithm has
            // SpecificAlgorithm equal to Algorithm. IsGenericAlgorithm relies on that equality.
            // For example, ("RSA", "") stores "RSA" twice.
            _specificAlgorithm = String.IsNullOrEmpty(specializedAlgorithm) ? algorithm : specializedAlgorithm;
        }

        public BCryptAlgorithmName(string algorithm) : this(algorithm, String.Empty) { }
        #endregion

        #region Public Members
        public string FullAlgorithmName
        {
            get { return makeFullAlgorithmName(); }
        }

        public string AlgorithmWin32Name
        {
            get { return Algorithm + C_STRING_TERMINATING_CHAR; }
        }

        public string SpecificAlgorithmWin32Name
        {
            // When a distinct variant exists, only the variant is returned: ("ECDSA", "secP256k1")
            // gives "secP256k1\0". Otherwise the result matches AlgorithmWin32Name, e.g. "RSA\0".
            get { return IsGenericAlgorithm() ? SpecificAlgorithm + C_STRING_TERMINATING_CHAR : AlgorithmWin32Name; }
        }

        public string Algorithm
        {
            get { return _algorithm; }
        }

        public string SpecificAlgorithm
        {
            get { return _specificAlgorithm; }
        }
        #endregion

        #region Standard Algorithm Names

        /// <summary>
        /// Each access builds a new value, and the value equality makes these comparable with ==.
        /// </summary>
        public static BCryptAlgorithmName ECDiffieHellmanP256
        {
            get { return new BCryptAlgorithmName("ECDH_P256"); }
        }

        public static BCryptAlgorithmName ECDiffieHellmanP384
        {
            get { return new BCryptAlgorithmName("ECDH_P384"); }
        }

        public static BCryptAlgorithmName ECDiffieHellmanP521
        {
            get { return new BCryptAlgorithmName("ECDH_P521"); }
        }

        public static BCryptAlgorithmName ECDsaP256
        {
            get { return new BCryptAlgorithmName("ECDSA_P256"); }
        }

        public static BCryptAlgorithmName ECDsaP384
        {
            get { return new BCryptAlgorithmName("ECDSA_P384"); }
        }

        public static BCryptAlgorithmName ECDsaP521
        {
            get { return new BCryptAlgorithmName("ECDSA_P521"); }
        }

        public static BCryptAlgorithmName Sha256
        {
            get { return new BCryptAlgorithmName("SHA256"); }
        }

        public static BCryptAlgorithmName Sha384
        {
            get { return new BCryptAlgorithmName("SHA384"); }
        }

        public static BCryptAlgorithmName Sha512
        {
            get { return new BCryptAlgorithmName("SHA512"); }
        }

        /// <summary>
        /// The two-part names keep ECDH or ECDSA as the base and the curve as the variant, giving a
        /// FullAlgorithmName such as "ECDH-brainpoolP256r1".
        /// </summary>
        public static BCryptAlgorithmName ECDHBrainpoolP256R1
        {
            get { return new BCryptAlgorithmName("ECDH", "brainpoolP256r1"); }
        }

        public static BCryptAlgorithmName ECDHBrainpoolP384R1
        {
            get { return new BCryptAlgorithmName("ECDH", "brainpoolP384r1"); }
        }

        public static BCryptAlgorithmName ECDHBrainpoolP512R1
        {
            get { return new BCryptAlgorithmName("ECDH", "brainpoolP512r1"); }
        }

        public static BCryptAlgorithmName ECDSABrainpoolP256R1
        {
            get { return new BCryptAlgorithmName("ECDSA", "brainpoolP256r1"); }
        }

        public static BCryptAlgorithmName ECDSABrainpoolP384R1
        {
            get { return new BCryptAlgorithmName("ECDSA", "brainpoolP384r1"); }
        }

        public static BCryptAlgorithmName ECDSABrainpoolP512R1
        {
            get { return new BCryptAlgorithmName("ECDSA", "brainpoolP512r1"); }
        }

        public static BCryptAlgorithmName EcdsaSecP256K1
        {
            get { return new BCryptAlgorithmName("ECDSA", "secP256k1"); }
        }

        public static BCryptAlgorithmName EcdhSecP256K1
        {
            get { return new BCryptAlgorithmName("ECDH", "secP256k1"); }
        }

        public static BCryptAlgorithmName EcdsaSecP256R1
        {
            get { return new BCryptAlgorithmName("ECDSA", "secP256r1"); }
        }

        public static BCryptAlgorithmName EcdhSecP256R1
        {
            get { return new BCryptAlgorithmName("ECDH", "secP256r1"); }
        }

        public static BCryptAlgorithmName EcdsaSecP384R1
        {
            get { return new BCryptAlgorithmName("ECDSA", "secP384r1"); }
        }

        public static BCryptAlgorithmName EcdhSecP384R1
        {
            get { return new BCryptAlgorithmName("ECDH", "secP384r1"); }
        }

        public static BCryptAlgorithmName EcdsaSecP521R1
        {
            get { return new BCryptAlgorithmName("ECDSA", "secP521r1"); }
        }

        public static BCryptAlgorithmName EcdhSecP521R1
        {
            get { return new BCryptAlgorithmName("ECDH", "secP521r1"); }
        }

        public static BCryptAlgorithmName Rsa
        {
            get { return new BCryptAlgorithmName("RSA"); }
        }

        public static BCryptAlgorithmName Dsa
        {
            get { return new BCryptAlgorithmName("DSA"); }
        }

        public static BCryptAlgorithmName Aes
        {
            get { return new BCryptAlgorithmName("AES"); }
        }

        public static BCryptAlgorithmName Ecdh25519
        {
            get { return new BCryptAlgorithmName("ECDH", "curve25519"); }
        }

        public static BCryptAlgorithmName Ecdsa25519
        {
            get { return new BCryptAlgorithmName("ECDSA", "curve25519"); }
        }

        public static BCryptAlgorithmName Dh
        {
            get { return new BCryptAlgorithmName("DH"); }
        }
        #endregion

        #region IEquatable<BCryptAlgorithmName>

        public bool Equals(BCryptAlgorithmName other)
        {
            // This is an ordinal, case-sensitive comparison of the combined names.
            return string.Equals(FullAlgorithmName, other.FullAlgorithmName);
        }

        #endregion

        #region Equality Members
        /// <summary>
        /// Returns true only when a variant that differs from the base name was supplied. The
        /// comparison is case-sensitive.
        /// </summary>
        public bool IsGenericAlgorithm()
        {
            return !SpecificAlgorithm.Equals(Algorithm);
        }

        public override bool Equals(object obj)
        {
            // The type check comes before the cast, so a boxed object of another type yields false
            // instead of an InvalidCastException.
            return obj != null
                && obj.GetType() == GetType()
                && Equals((BCryptAlgorithmName)obj);
        }

        public override int GetHashCode()
        {
            // The hash uses the same combined name as Equals, which keeps the two consistent.
            return FullAlgorithmName == null ? 0 : FullAlgorithmName.GetHashCode();
        }

        public static bool operator ==(BCryptAlgorithmName left, BCryptAlgorithmName right)
        {
            // With two arguments this resolves to the static object.Equals. That boxes both values
            // and dispatches to the Equals(object) override above.
            return Equals(left, right);
        }

        public static bool operator !=(BCryptAlgorithmName left, BCryptAlgorithmName right)
        {
            return !Equals(left, right);
        }

        #endregion

        string makeFullAlgorithmName()
        {
            // ("ECDSA", "secP256r1") becomes "ECDSA-secP256r1", while ("SHA256") stays "SHA256".
            return IsGenericAlgorithm()
                       ? StringUtil.Format("{0}-{1}", Algorithm, SpecificAlgorithm)
                       : Algorithm;
        }

    }
    #endregion

    /// <summary>
    /// The properties are mutable. The composite name is computed on the first valid call to
    /// GenerateComplexName and then reused.
    /// </summary>
    internal class BCryptAlgorithmTraits
    {
        /// <summary>
        /// Cache for GenerateComplexName. It stays null until a valid name is first produced.
        /// </summary>
        string _algName;

        public BCryptAlgorithmTraits()
        {
            Curve = String.Empty;
            KeySizeInBits = null;

            _algName = null;
        }

        public AsymmetricKeyAlgorithmId AlgorithmId { get; set; }
        public string Curve { get; set; }
        public int? KeySizeInBits { get; set; }
        public bool HasCurve { get { return !String.IsNullOrEmpty(Curve); } }

        /// <summary>
        /// Invalid only when there is no curve and the key size is missing or not positive. Any
        /// non-empty curve makes the traits valid, whatever the key size.
        /// </summary>
        public bool IsInvalid()
        {
            return String.IsNullOrEmpty(Curve) && ((KeySizeInBits.HasValue && KeySizeInBits <= 0) || !KeySizeInBits.HasValue);
        }

        public override string  ToString()
        {
            return StringUtil.Format("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}",
                                     AlgorithmId, Curve, KeySizeInBits);
        }

        public string GenerateComplexName()
        {
            // Invalid traits return an empty string and leave the cache unset, so a later call can
            // still compute a name once the traits become valid.
            if (IsInvalid()) return String.Empty;

            // Once cached, the name is returned unchanged even if AlgorithmId, Curve or
            // KeySizeInBits are set afterwards.
            if (_algName != null) return _algName;

            // The curve form is the lowercased id, then "-sha2-", then the curve with its original
            // case: curve "P" gives "<id>-sha2-P". Without a curve, the key size digits are
            // appended directly: 2048 gives "<id>2048".
            _algName = HasCurve
                                  ? AlgorithmId.ToString().ToLowerInvariant() + "-" + "sha2" + "-" + Curve
                                  : AlgorithmId.ToString().ToLowerInvariant() + KeySizeInBits;

            return _algName;
        }
    }
}
