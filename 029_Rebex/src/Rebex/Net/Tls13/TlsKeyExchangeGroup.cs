using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Represents a key exchange group of a TLS connection, for example, the x25519 curve or the ffdhe2048 group.
    /// </summary>
    public sealed class TlsKeyExchangeGroup : IEquatable<TlsKeyExchangeGroup>
    {
		/// <summary>
        /// Initializes a new instance of the <see cref="TlsKeyExchangeGroup">TlsKeyExchangeGroup</see> class.
		/// </summary>
		/// <param name="name">Name of the key exchange group, for example: x25519.</param>
        /// <param name="generateKeyShareInClientHello">Defines whether a key share for this group is generated in ClientHello.</param>
        public TlsKeyExchangeGroup(string name, bool generateKeyShareInClientHello = true) : this(name, TlsNameRegistry.GetNamedGroup(name), generateKeyShareInClientHello)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsKeyExchangeGroup">TlsKeyExchangeGroup</see> class.
        /// </summary>
        /// <param name="name">Name of the key exchange group, for example: x25519.</param>
        /// <param name="id">ID of the key exchange group.</param>
        /// <param name="generateKeyShareInClientHello">Defines whether a key share for this group is generated in ClientHello.</param>
        internal TlsKeyExchangeGroup(string name, TlsNamedGroupId id, bool generateKeyShareInClientHello = true)
        {
            // The id is checked instead of the name because the public constructor resolves the
            // name through the registry, and a zero id means the name was not recognized.
            if (id == 0)
            {
                // The exception message carries only the parameter name, so callers see "name"
                // rather than the rejected value.
                throw new ArgumentException(nameof(name));
            }
            Name = name;
            Id = id;
            GenerateKeyShareInClientHello = generateKeyShareInClientHello;
            // Support is not probed here; the first read of IsEnabled runs the check, which keeps
            // construction cheap and free of exceptions.
            _isEnabled = null;
        } 

		/// <summary>
        /// Gets the value that indicates whether the key exchange group is enabled for the current system.
		/// </summary>
		public bool IsEnabled
		{
			// The result is cached after the first check, so later changes on the system are seen
			// only after ResetIsEnabled runs.
			get
            {
                if (_isEnabled != null)
                {
                    return _isEnabled.Value;
                }

                // This is not locked, so two threads may both run the check; each writes the same
                // kind of result, and the later write wins.
                _isEnabled = CheckIsEnabled();
                return _isEnabled.Value;
            }
		}

		/// <summary>
		/// Gets the name of the key exchange group.
		/// </summary>
		/// <value>
		/// The name of the key exchange group.
		/// </value>
		public string Name { get; private set; }

        /// <summary>
        /// Gets the value that indicates whether a key share for this group is generated in ClientHello.
        /// </summary>
        /// <value>
        /// <b>true</b> when a key share is generated in ClientHello; otherwise, false.
        /// </value>
        public bool GenerateKeyShareInClientHello { get; private set; }

		/// <summary>
		/// Only the id is sent on the wire; two groups with the same id but different names are
		/// still unequal under Equals.
		/// </summary>
		internal TlsNamedGroupId Id { get; private set; }

		#region Predefined key exchange groups

		/// <summary>
		/// Gets the secp256r1 elliptic curve group.
		/// </summary>
		public static TlsKeyExchangeGroup Secp256r1
        {
			get { return _secp256r1; }
        }

        /// <summary>
        /// Gets the secp384r1 elliptic curve group.
        /// </summary>
        public static TlsKeyExchangeGroup Secp384r1
        {
            get { return _secp384r1; }
        }

        /// <summary>
        /// Gets the secp521r1 elliptic curve group.
        /// </summary>
        public static TlsKeyExchangeGroup Secp521r1
        {
            get { return _secp521r1; }
        }

        /// <summary>
        /// Gets the x25519 elliptic curve group.
        /// </summary>
        public static TlsKeyExchangeGroup X25519
        {
            get { return _x25519; }
        }

        /// <summary>
        /// This group is internal because its check always reports it as disabled, so it is never
        /// offered.
        /// </summary>
        internal static TlsKeyExchangeGroup X448
        {
            get { return _x448; }
        }

        /// <summary>
        /// Gets the ffdhe2048 finite field group.
        /// </summary>
        public static TlsKeyExchangeGroup Ffdhe2048
        {
            get { return _ffdhe2048; }
        }

        /// <summary>
        /// Gets the ffdhe3072 finite field group.
        /// </summary>
        public static TlsKeyExchangeGroup Ffdhe3072
        {
            get { return _ffdhe3072; }
        }

        /// <summary>
        /// Gets the ffdhe4096 finite field group.
        /// </summary>
        public static TlsKeyExchangeGroup Ffdhe4096
        {
            get { return _ffdhe4096; }
        }

        /// <summary>
        /// This group is internal but is still listed by GetAll when the system supports it.
        /// </summary>
        internal static TlsKeyExchangeGroup Ffdhe6144
        {
            get { return _ffdhe6144; }
        }

        internal static TlsKeyExchangeGroup Ffdhe8192
        {
            get { return _ffdhe8192; }
        }

        /// <summary>
        /// Gets the brainpoolP256r1tls13 elliptic curve group.
        /// </summary>
        public static TlsKeyExchangeGroup BrainpoolP256r1Tls13
        {
            get { return _brainpoolP256r1Tls13; }
        }

        /// <summary>
        /// Gets the brainpoolP384r1tls13 elliptic curve group.
        /// </summary>
        public static TlsKeyExchangeGroup BrainpoolP384r1Tls13
        {
            get { return _brainpoolP384r1Tls13; }
        }

        /// <summary>
        /// Gets the brainpoolP512r1tls13 elliptic curve group.
        /// </summary>
        public static TlsKeyExchangeGroup BrainpoolP512r1Tls13
        {
            get { return _brainpoolP512r1Tls13; }
        }

        /// <summary>
        /// Gets the X25519MLKEM768 hybrid group.
        /// </summary>
        public static TlsKeyExchangeGroup X25519MLKem768
        {
            get { return _x25519MLKem768; }
        }

        /// <summary>
        /// Gets the SecP256r1MLKEM768 hybrid group.
        /// </summary>
        public static TlsKeyExchangeGroup SecP256r1MLKem768
        {
            get { return _secP256r1MLKem768; }
        }

        /// <summary>
        /// Gets the SecP384r1MLKEM1024 hybrid group.
        /// </summary>
        public static TlsKeyExchangeGroup SecP384r1MLKem1024
        {
            get { return _secP384r1MLKem1024; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>
        /// <b>true</b> when this instance and <paramref name="other"/> are equal; otherwise, false.
        /// </returns>
        public bool Equals(TlsKeyExchangeGroup other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Equality ignores Id and compares the name without regard to case plus the key share
            // flag, so "X25519" equals "x25519" only when both flags match.
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase) && GenerateKeyShareInClientHello == other.GenerateKeyShareInClientHello;
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// <b>true</b> when this instance and <paramref name="obj"/> are equal; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((TlsKeyExchangeGroup)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash must match Equals, so it uses the same case-insensitive comparer on Name
            // and includes the flag; Id is left out for the same reason.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name) * 397 ^ GenerateKeyShareInClientHello.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return Factory.Sprintf("Name: {0}, GenerateKeyShareInClientHello: {1}", Name, GenerateKeyShareInClientHello);
        }
        #endregion

        #region Internal

        /// <summary>
        /// The registry entry carries the key share flag, so a group built with the flag set to
        /// false yields a different entry for the same id.
        /// </summary>
        internal NamedGroupEntry GetRegistryItem()
        {
            return new NamedGroupEntry(Id, GenerateKeyShareInClientHello);
        }

        /// <summary>
        /// The finite field and hybrid groups are excluded, so this reports only whether some
        /// elliptic curve can be used for key agreement.
        /// </summary>
        internal static bool IsAnyCurveSupported()
        {
            return _x25519.IsEnabled
                   || _secp256r1.IsEnabled
                   || _secp384r1.IsEnabled
                   || _secp521r1.IsEnabled
                   || _brainpoolP256r1Tls13.IsEnabled
                   || _brainpoolP384r1Tls13.IsEnabled
                   || _brainpoolP512r1Tls13.IsEnabled;
        }

        /// <summary>
        /// This runs the check again even if a cached result exists, so a failure that has since
        /// cleared can be picked up.
        /// </summary>
        internal void ResetIsEnabled()
        {
            _isEnabled = CheckIsEnabled();
        }

        #endregion

        #region TlsClient internals

        /// <summary>
        /// The yield order is the preference order: curves come first, then finite field groups,
        /// then hybrids. Reordering these blocks changes what the client offers first.
        /// </summary>
        internal static IEnumerable<TlsKeyExchangeGroup> GetAll()
        {
            // Because this is an iterator, the recheck runs on the first MoveNext, not when GetAll
            // is called, and it runs again on each new enumeration.
            ResetDisabled();

            if (_x25519.IsEnabled)
            {
                yield return _x25519;
            }

            if (_secp256r1.IsEnabled)
            {
                yield return _secp256r1;
            }

            if (_secp384r1.IsEnabled)
            {
                yield return _secp384r1;
            }

            if (_secp521r1.IsEnabled)
            {
                yield return _secp521r1;
            }

            if (_x448.IsEnabled)
            {
                yield return _x448;
            }

            if (_brainpoolP256r1Tls13.IsEnabled)
            {
                yield return _brainpoolP256r1Tls13;
            }

            if (_brainpoolP384r1Tls13.IsEnabled)
            {
                yield return _brainpoolP384r1Tls13;
            }

            if (_brainpoolP512r1Tls13.IsEnabled)
            {
                yield return _brainpoolP512r1Tls13;
            }

            if (_ffdhe2048.IsEnabled)
            {
                yield return _ffdhe2048;
            }

            if (_ffdhe3072.IsEnabled)
            {
                yield return _ffdhe3072;
            }

            if (_ffdhe4096.IsEnabled)
            {
                yield return _ffdhe4096;
            }

            if (_ffdhe6144.IsEnabled)
            {
                yield return _ffdhe6144;
            }

            if (_ffdhe8192.IsEnabled)
            {
                yield return _ffdhe8192;
            }

            if (_x25519MLKem768.IsEnabled)
            {
                yield return _x25519MLKem768;
            }

            if (_secP256r1MLKem768.IsEnabled)
            {
                yield return _secP256r1MLKem768;
            }

            if (_secP384r1MLKem1024.IsEnabled)
            {
                yield return _secP384r1MLKem1024;
            }
        }

        /// <summary>
        /// Only groups cached as disabled are checked again. An enabled result is never revoked
        /// here, and each recheck can repeat a failing probe on every call.
        /// </summary>
        internal static void ResetDisabled()
        {
			// Reading IsEnabled on a group not yet checked runs the check once, so a group that is
			// still disabled is probed twice in one call.
			if (!_x25519.IsEnabled)
			{
				_x25519.ResetIsEnabled();
			}

            if (!_secp256r1.IsEnabled)
            {
                _secp256r1.ResetIsEnabled();
            }

            if (!_secp384r1.IsEnabled)
            {
                _secp384r1.ResetIsEnabled();
            }

            if (!_secp521r1.IsEnabled)
            {
                _secp521r1.ResetIsEnabled();
            }

            if (!_x448.IsEnabled)
            {
                _x448.ResetIsEnabled();
            }

            if (!_brainpoolP256r1Tls13.IsEnabled)
            {
                _brainpoolP256r1Tls13.ResetIsEnabled();
            }

            if (!_brainpoolP384r1Tls13.IsEnabled)
            {
                _brainpoolP384r1Tls13.ResetIsEnabled();
            }

            if (!_brainpoolP512r1Tls13.IsEnabled)
            {
                _brainpoolP512r1Tls13.ResetIsEnabled();
            }

            if (!_ffdhe2048.IsEnabled)
            {
                _ffdhe2048.ResetIsEnabled();
            }

            if (!_ffdhe3072.IsEnabled)
            {
                _ffdhe3072.ResetIsEnabled();
            }

            if (!_ffdhe4096.IsEnabled)
            {
                _ffdhe4096.ResetIsEnabled();
            }

            if (!_ffdhe6144.IsEnabled)
            {
                _ffdhe6144.ResetIsEnabled();
            }

            if (!_ffdhe8192.IsEnabled)
            {
                _ffdhe8192.ResetIsEnabled();
            }

            if (!_x25519MLKem768.IsEnabled)
            {
                _x25519MLKem768.ResetIsEnabled();
            }

            if (!_secP256r1MLKem768.IsEnabled)
            {
                _secP256r1MLKem768.ResetIsEnabled();
            }

            if (!_secP384r1MLKem1024.IsEnabled)
            {
                _secP384r1MLKem1024.ResetIsEnabled();
            }
        }

        #endregion

        /// <summary>
        /// Any exception from a probe counts as unsupported, so a broken provider disables the
        /// group instead of failing the handshake.
        /// </summary>
        private bool CheckIsEnabled()
        {
            try
            {
                switch (Id)
                {
                    case TlsNamedGroupId.Secp256r1:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.Secp256r1);

                    case TlsNamedGroupId.Secp384r1:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.Secp384r1);

                    case TlsNamedGroupId.Secp521r1:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.Secp521r1);

                    case TlsNamedGroupId.X25519:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.X25519);

                    case TlsNamedGroupId.X448:
                        // This curve is never enabled, whatever the system supports.
                        return false;

                    case TlsNamedGroupId.BrainpoolP256r1Tls13:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.BrainpoolP256r1);

                    case TlsNamedGroupId.BrainpoolP384r1Tls13:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.BrainpoolP384r1);

                    case TlsNamedGroupId.BrainpoolP512r1Tls13:
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.BrainpoolP512r1);

                    case TlsNamedGroupId.Ffdhe2048:
                        // Each size is probed separately because a provider may accept some
                        // modulus sizes but not others, for example 2048 but not 8192.
                        return DiffieHellmanSupport.IsAvailable && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 2048);

                    case TlsNamedGroupId.Ffdhe3072:
                        return DiffieHellmanSupport.IsAvailable && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 3072);

                    case TlsNamedGroupId.Ffdhe4096:
                        return DiffieHellmanSupport.IsAvailable && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 4096);

                    case TlsNamedGroupId.Ffdhe6144:
                        return DiffieHellmanSupport.IsAvailable && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 6144);

                    case TlsNamedGroupId.Ffdhe8192:
                        return DiffieHellmanSupport.IsAvailable && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 8192);

                    case TlsNamedGroupId.X25519MLKem768:
                        // This hybrid calls the curve support check directly instead of reading
                        // _x25519.IsEnabled, so it does not depend on that group's cached result.
                        return EllipticCurveSupport.IsCurveSupported(CurveUsage.KeyAgreement, CurveName.X25519) && MLKemSupport.IsSupported(MLKemParameterSet.MLKem768.Id);

                    case TlsNamedGroupId.SecP256r1MLKem768:
                        // This reuses the cached result of the secp256r1 group, so a stale value
                        // for that group also affects this hybrid until both are rechecked.
                        return _secp256r1.IsEnabled && MLKemSupport.IsSupported(MLKemParameterSet.MLKem768.Id);

                    case TlsNamedGroupId.SecP384r1MLKem1024:
                        // This hybrid pairs secp384r1 with MLKem1024 and not MLKem768, unlike the
                        // other two hybrids.
                        return _secp384r1.IsEnabled && MLKemSupport.IsSupported(MLKemParameterSet.MLKem1024.Id);

                    default:
                        // Ids with no case here, including any added later, always count as
                        // disabled until a case is added.
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The hybrid groups at the end read _secp256r1 and _secp384r1 in their checks. That is
        /// safe only because the checks run lazily, after all of these fields have been set.
        /// </summary>
        private static readonly TlsKeyExchangeGroup _secp256r1 = new TlsKeyExchangeGroup("secp256r1", TlsNamedGroupId.Secp256r1, true);
        private static readonly TlsKeyExchangeGroup _secp384r1 = new TlsKeyExchangeGroup("secp384r1", TlsNamedGroupId.Secp384r1, true);
        private static readonly TlsKeyExchangeGroup _secp521r1 = new TlsKeyExchangeGroup("secp521r1", TlsNamedGroupId.Secp521r1, true);
        private static readonly TlsKeyExchangeGroup _brainpoolP256r1Tls13 = new TlsKeyExchangeGroup("brainpoolP256r1tls13", TlsNamedGroupId.BrainpoolP256r1Tls13, true);
        private static readonly TlsKeyExchangeGroup _brainpoolP384r1Tls13 = new TlsKeyExchangeGroup("brainpoolP384r1tls13", TlsNamedGroupId.BrainpoolP384r1Tls13, true);
        private static readonly TlsKeyExchangeGroup _brainpoolP512r1Tls13 = new TlsKeyExchangeGroup("brainpoolP512r1tls13", TlsNamedGroupId.BrainpoolP512r1Tls13, true);
		/// <summary>
		/// All predefined groups put a key share in ClientHello; a caller who wants a group without
		/// one must build a new instance, which is not equal to this one.
		/// </summary>
		private static readonly TlsKeyExchangeGroup _x25519 = new TlsKeyExchangeGroup("x25519", TlsNamedGroupId.X25519, true);
        private static readonly TlsKeyExchangeGroup _x448 = new TlsKeyExchangeGroup("x448", TlsNamedGroupId.X448, true);
        private static readonly TlsKeyExchangeGroup _ffdhe2048 = new TlsKeyExchangeGroup("ffdhe2048", TlsNamedGroupId.Ffdhe2048, true);
        private static readonly TlsKeyExchangeGroup _ffdhe3072 = new TlsKeyExchangeGroup("ffdhe3072", TlsNamedGroupId.Ffdhe3072, true);
        private static readonly TlsKeyExchangeGroup _ffdhe4096 = new TlsKeyExchangeGroup("ffdhe4096", TlsNamedGroupId.Ffdhe4096, true);
        private static readonly TlsKeyExchangeGroup _ffdhe6144 = new TlsKeyExchangeGroup("ffdhe6144", TlsNamedGroupId.Ffdhe6144, true);
        private static readonly TlsKeyExchangeGroup _ffdhe8192 = new TlsKeyExchangeGroup("ffdhe8192", TlsNamedGroupId.Ffdhe8192, true);
        private static readonly TlsKeyExchangeGroup _x25519MLKem768 = new TlsKeyExchangeGroup("X25519MLKEM768", TlsNamedGroupId.X25519MLKem768, true);
        private static readonly TlsKeyExchangeGroup _secP256r1MLKem768 = new TlsKeyExchangeGroup("SecP256r1MLKEM768", TlsNamedGroupId.SecP256r1MLKem768, true);
        private static readonly TlsKeyExchangeGroup _secP384r1MLKem1024 = new TlsKeyExchangeGroup("SecP384r1MLKEM1024", TlsNamedGroupId.SecP384r1MLKem1024, true);

        private bool? _isEnabled;

    } // TlsKeyExchangeGroup
}
