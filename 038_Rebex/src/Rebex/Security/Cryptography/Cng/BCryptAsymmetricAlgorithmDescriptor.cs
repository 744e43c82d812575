/*
 * Maps algorithm names such as "ecdsa-sha2-nistp256" or RSA, DH and DSA names to descriptors. Each
 * descriptor bundles the CNG algorithm name, key-blob info, capability flags and a factory for the
 * concrete algorithm object. A static, process-wide concurrent dictionary caches descriptors by
 * name. The static constructor creates it only when CNG is supported, and the public lookups
 * return null before touching it otherwise. TryFindDescriptorByComplexName checks the cache first,
 * then dispatches by name prefix to a builder that creates the descriptor and stores it via
 * GetOrAdd. CreateAlgorithm hands the descriptor to its factory, and ReinitDescriptors disposes
 * cached handles and starts an empty cache.
 */
namespace Rebex.Security.Cryptography.Cng
{
	using System;
	using System.Collections.Concurrent;
	using Rebex.Security.Cryptography;
	using Rebex.Utils.Functional;

	internal sealed class BCryptAsymmetricAlgorithmDescriptor
	{
		/// <summary>
		/// Cache keyed by the exact complex-name string using the default ordinal, case-sensitive
		/// string comparer; it stays null when CNG is unsupported and is replaced as a whole by
		/// ReinitDescriptors.
		/// </summary>
		static ConcurrentDictionary<string, BCryptAsymmetricAlgorithmDescriptor> _wellKnowDescriptors;

		/// <summary>
		/// Receives this descriptor and builds the matching algorithm object; it is invoked again
		/// on every CreateAlgorithm call.
		/// </summary>
		private readonly Func<BCryptAsymmetricAlgorithmDescriptor, BCryptAsymmetricAlgorithmBase> _algFactory;

		/// <summary>
		/// Opens the CNG algorithm provider only on first AlgorithmHandle access; the default Lazy
		/// mode runs the factory once even under concurrent access, so each descriptor holds at
		/// most one handle.
		/// </summary>
		private readonly Lazy<BCryptAlgorithmHandle> _algorithmHandle;

		/// <summary>
		/// Runs before the first use of any static member, so on CNG-capable systems the cache
		/// exists before the first lookup.
		/// </summary>
		static BCryptAsymmetricAlgorithmDescriptor()
		{
			InitDescriptors();
		}

		[CLSCompliant(false)]
		public BCryptAsymmetricAlgorithmDescriptor(
			BCryptAsymmetricAlgorithmComplexName complexName,
			BCryptAsymmetricAlgorithmKeyInfo keyInfo,
			Func<BCryptAsymmetricAlgorithmDescriptor, BCryptAsymmetricAlgorithmBase> algFactory,
			[CLSCompliant(false)] BCryptAlgorithmCapability bCryptAlgorithmCapability)
		{
			if (complexName == null)
				throw new ArgumentNullException("complexName");
			if (keyInfo == null)
				throw new ArgumentNullException("keyInfo");
			if (algFactory == null)
				throw new ArgumentNullException("algFactory");
			// A descriptor must advertise at least one capability; a zero flags value is rejected.
			if (bCryptAlgorithmCapability == 0)
				throw new ArgumentException("bCryptAlgorithmCapability");
			ComplexName = complexName;
			KeyInfo = keyInfo;
			_algFactory = algFactory;

			// Each flag is a bitmask test; for example RSA passes DigitalSignature |
			// EncryptDecrypt, giving true, false and true for signature, derive-key and
			// encrypt/decrypt.
			HasDigitalSignatureCapability = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.DigitalSignature) != 0;
			HasDeriveKeyCapability = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.DeriveKey) != 0;
			HasEncryptDecryptCapability = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.EncryptDecrypt) != 0;
			// The algorithm name is read when the handle is first requested, not during
			// construction.
			_algorithmHandle = new Lazy<BCryptAlgorithmHandle>(() => { return new BCryptAlgorithmHandle(BCryptAlgorithmName); });
		}

		public bool HasDigitalSignatureCapability { get; private set; }

		/// <summary>
		/// Unlike HasDigitalSignatureCapability, this setter and the next are public, so callers
		/// can change these flags after construction.
		/// </summary>
		public bool HasDeriveKeyCapability {get; set; }

		public bool HasEncryptDecryptCapability {get; set; }

		[CLSCompliant(false)]
		public BCryptAlgorithmHandle AlgorithmHandle
		{
			get { return _algorithmHandle.Value; }
		}

		public BCryptAsymmetricAlgorithmComplexName ComplexName { get; private set; }

		public BCryptAsymmetricAlgorithmKeyInfo KeyInfo { get; private set; }

		/// <summary>
		/// Derived from ComplexName on each read; this is also the name the lazy handle opens.
		/// </summary>
		public BCryptAlgorithmName BCryptAlgorithmName
		{
			get { return ComplexName.BCryptAlgorithmName; }
		}

		public AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId
		{
			get { return ComplexName.AsymmetricKeyAlgorithmId; }
		}

		/// <summary>
		/// Leaves the cache untouched when CNG is unsupported; otherwise replaces any previous
		/// cache with an empty one.
		/// </summary>
		public static void InitDescriptors()
		{
			if (!CryptoHelper.IsCngSupported)
				return;
			ReinitDescriptors();
		}

		/// <summary>
		/// Returns a cached descriptor or builds one from the name, and returns null when CNG is
		/// unsupported or the name is not recognized; allowUnsupportedAlgorithms only affects the
		/// ecdh- and ecdsa- branches.
		/// </summary>
		public static BCryptAsymmetricAlgorithmDescriptor TryFindDescriptorByComplexName(string complexName, bool allowUnsupportedAlgorithms = false)
		{
			if (complexName == null)
				throw new ArgumentNullException("complexName");
			if (!CryptoHelper.IsCngSupported)
				return null;
			// A hit returns immediately; an entry stored as null counts as a miss, so the name
			// goes through its builder again.
			var descriptor = findDescriptor(complexName);
			if (descriptor != null)
			{
				return descriptor;
			}
			// The ecdh- and ecdsa- prefixes are matched case-sensitively, while dh, rsa and dsa
			// ignore case. For example, "ECDSA-sha2-nistp256" matches none of them and yields
			// null. A name starting with "ecdsa-" that is not a known curve also returns null
			// without trying the later prefixes.
			if (complexName.StartsWith("ecdh-"))
			{
				return tryCreateDynamicECDHDescriptor(complexName, allowUnsupportedAlgorithms);
			}
			if (complexName.StartsWith("ecdsa-"))
			{
				return tryCreateDynamicECDSADescriptor(complexName, allowUnsupportedAlgorithms);
			}
			if (complexName.StartsWith("dh", StringComparison.OrdinalIgnoreCase))
			{
				return tryCreateDynamicDhDescriptor(complexName);
			}
			if (complexName.StartsWith("rsa", StringComparison.OrdinalIgnoreCase))
			{
				return tryCreateDynamicRsaDescriptor(complexName);
			}
			if (complexName.StartsWith("dsa", StringComparison.OrdinalIgnoreCase))
			{
				return tryCreateDynamicDsaDescriptor(complexName);
			}
			return null;
		}

		/// <summary>
		/// Turns the traits into a complex name and looks it up with unsupported algorithms
		/// disallowed; invalid traits throw even when CNG is unsupported.
		/// </summary>
		public static BCryptAsymmetricAlgorithmDescriptor TryFindDescriptor(BCryptAlgorithmTraits bCryptAlgorithmTraits)
		{
			if (bCryptAlgorithmTraits == null)
				throw new ArgumentNullException("bCryptAlgorithmTraits");
			if (bCryptAlgorithmTraits.IsInvalid())
				throw new ArgumentException("bCryptAlgorithmTraits");
			if (!CryptoHelper.IsCngSupported)
				return null;
			return TryFindDescriptorByComplexName(bCryptAlgorithmTraits.GenerateComplexName(), allowUnsupportedAlgorithms: false);
		}

		/// <summary>
		/// Each call produces a new algorithm object from the factory, passing it this descriptor.
		/// </summary>
		public BCryptAsymmetricAlgorithmBase CreateAlgorithm()
		{
			return _algFactory(this);
		}

		[CLSCompliant(false)]
		public static void ReinitDescriptors()
		{
			if (_wellKnowDescriptors != null)
			{
				foreach (var desc in _wellKnowDescriptors.Values)
				{
					desc?.AlgorithmHandle.Dispose();
				}
			}
			_wellKnowDescriptors = new ConcurrentDictionary<string, BCryptAsymmetricAlgorithmDescriptor>();
		}

		public override string ToString()
		{
			return StringUtil.Format(
				"KeyInfo: {0}, BCryptAlgorithmName: {1}",
				KeyInfo,
				BCryptAlgorithmName);
		}

		/// <summary>
		/// Every RSA descriptor gets the same ComplexName "rsa"; only keyInfo differs between them.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor createRsaDescriptor(BCryptAsymmetricAlgorithmKeyInfo keyInfo)
		{
			return new BCryptAsymmetricAlgorithmDescriptor(
				new BCryptAsymmetricAlgorithmComplexName(
					"rsa",
					BCryptAsymmetricAlgorithmTag.None,
					BCryptAlgorithmName.Rsa,
					AsymmetricKeyAlgorithmId.RSA),
				keyInfo,
				BCryptAsymmetricAlgorithmFactories.CreateRSA,
				BCryptAlgorithmCapability.DigitalSignature | BCryptAlgorithmCapability.EncryptDecrypt);
		}

		/// <summary>
		/// DH descriptors are created with only the derive-key capability.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor createDhDescriptor(BCryptAsymmetricAlgorithmKeyInfo keyInfo)
		{
			return new BCryptAsymmetricAlgorithmDescriptor(
				new BCryptAsymmetricAlgorithmComplexName(
					"dh",
					BCryptAsymmetricAlgorithmTag.DiffieHellmanTag,
					BCryptAlgorithmName.Dh,
					AsymmetricKeyAlgorithmId.DiffieHellman),
				keyInfo,
				BCryptAsymmetricAlgorithmFactories.CreateDiffieHellman,
				BCryptAlgorithmCapability.DeriveKey);
		}

		/// <summary>
		/// DSA descriptors are created with only the signature capability.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor createDsaDescriptor(BCryptAsymmetricAlgorithmKeyInfo keyInfo)
		{
			return new BCryptAsymmetricAlgorithmDescriptor(
				new BCryptAsymmetricAlgorithmComplexName(
					"dsa",
					BCryptAsymmetricAlgorithmTag.None,
					BCryptAlgorithmName.Dsa,
					AsymmetricKeyAlgorithmId.DSA),
				keyInfo,
				BCryptAsymmetricAlgorithmFactories.CreateDSA,
				BCryptAlgorithmCapability.DigitalSignature);
		}

		/// <summary>
		/// When TryGetKeyInfoForName gives null, the callers return null without touching the
		/// cache.
		/// </summary>
		private static BCryptAsymmetricAlgorithmKeyInfo createKeyInfoForComplexName(string complexName)
		{
			return BCryptAsymmetricAlgorithmKeyInfo.TryGetKeyInfoForName(complexName);
		}

		/// <summary>
		/// On success the descriptor is stored under the requested name exactly as given, so "RSA…"
		/// and "rsa…", both routed here case-insensitively, get separate cache entries.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor tryCreateDynamicRsaDescriptor(string complexAlgName)
		{
			var keyInfo = createKeyInfoForComplexName(complexAlgName);
			if (keyInfo == null)
				return null;
			var descriptor = createRsaDescriptor(keyInfo);

			// GetOrAdd returns the instance already stored if another thread added one first, and
			// the one built here is then discarded.
			return _wellKnowDescriptors.GetOrAdd(complexAlgName, descriptor);
		}

		private static BCryptAsymmetricAlgorithmDescriptor tryCreateDynamicDsaDescriptor(string complexAlgName)
		{
			var keyInfo = createKeyInfoForComplexName(complexAlgName);
			if (keyInfo == null)
				return null;
			var descriptor = createDsaDescriptor(keyInfo);

			return _wellKnowDescriptors.GetOrAdd(complexAlgName, descriptor);
		}

		private static BCryptAsymmetricAlgorithmDescriptor tryCreateDynamicDhDescriptor(string complexAlgName)
		{
			var keyInfo = createKeyInfoForComplexName(complexAlgName);
			if (keyInfo == null)
				return null;
			var descriptor = createDhDescriptor(keyInfo);

			return _wellKnowDescriptors.GetOrAdd(complexAlgName, descriptor);
		}

		/// <summary>
		/// NIST curves are always cached, while brainpool, secp256k1 and curve25519 depend on
		/// platform support unless allowUnsupportedAlgorithms is set.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor tryCreateDynamicECDSADescriptor(string complexAlgName, bool allowUnsupportedAlgorithms)
		{
			// Unknown names stop here with null; the switch below lists the same eight names, so
			// it is reached only for a recognized curve.
			var complexNameOption = createECDSAComplexName(complexAlgName);
			if (complexNameOption.IsNone)
				return null;
			var complexName = complexNameOption.UnsafeGetValue();
			BCryptAsymmetricAlgorithmDescriptor descriptor = null;
			// Every ECDSA descriptor is created with only the signature capability.
			var capabilities = BCryptAlgorithmCapability.DigitalSignature;
			switch (complexAlgName)
			{
				case "ecdsa-sha2-nistp256":
					descriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key256),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					break;
				case "ecdsa-sha2-nistp384":
					descriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key384),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					break;
				case "ecdsa-sha2-nistp521":
					descriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key521),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					break;
				case "ecdsa-sha2-brainpoolp256r1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key256),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					// With the flag set, the descriptor is returned without being cached, so each
					// such call builds a new one and the cache stays unchanged.
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					// When the platform lacks support, descriptor stays null and the GetOrAdd
					// below stores and returns null under this name.
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdsa-sha2-brainpoolp384r1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key384),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdsa-sha2-brainpoolp512r1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(complexName, BCryptAsymmetricAlgorithmKeySize.Key512),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdsa-sha2-secp256k1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(complexName, BCryptAsymmetricAlgorithmKeySize.Key256),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdsa-sha2-curve25519":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(complexName, BCryptAsymmetricAlgorithmKeySize.Key255),
						BCryptAsymmetricAlgorithmFactories.CreateECDSA,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					// curve25519 uses its own support check and the Key255 size, unlike the
					// brainpool and secp256k1 cases.
					descriptor = isCurve25519Supported()
						? brDescriptor
						: null;
				}
					break;
			}
			// Caches the result, which may be null for an unsupported curve; findDescriptor
			// reports such an entry as a miss.
			return _wellKnowDescriptors.GetOrAdd(complexAlgName, descriptor);
		}

		/// <summary>
		/// Mirrors the ECDSA builder for ecdh- names, producing derive-key-only descriptors that
		/// create their algorithm through CreateECDH.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor tryCreateDynamicECDHDescriptor(string complexAlgName, bool allowUnsupportedAlgorithms)
		{
			var complexNameOption = createECDHComplexName(complexAlgName);
			if (complexNameOption.IsNone)
				return null;
			var complexName = complexNameOption.UnsafeGetValue();
			BCryptAsymmetricAlgorithmDescriptor descriptor = null;
			var capabilities = BCryptAlgorithmCapability.DeriveKey;
			switch (complexAlgName)
			{
				case "ecdh-sha2-nistp256":
					descriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key256),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					break;
				case "ecdh-sha2-nistp384":
					descriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key384),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					break;
				case "ecdh-sha2-nistp521":
					descriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key521),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					break;
				case "ecdh-sha2-brainpoolp256r1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key256),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdh-sha2-brainpoolp384r1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(
							complexName,
							BCryptAsymmetricAlgorithmKeySize.Key384),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdh-sha2-brainpoolp512r1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(complexName, BCryptAsymmetricAlgorithmKeySize.Key512),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdh-sha2-secp256k1":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(complexName, BCryptAsymmetricAlgorithmKeySize.Key256),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isBrainpoolAndSecPk1Supported()
						? brDescriptor
						: null;
				}
					break;
				case "ecdh-sha2-curve25519":
				{
					var brDescriptor = new BCryptAsymmetricAlgorithmDescriptor(
						complexName,
						BCryptAsymmetricAlgorithmKeyInfo.ForEccKeyBlob(complexName, BCryptAsymmetricAlgorithmKeySize.Key255),
						BCryptAsymmetricAlgorithmFactories.CreateECDH,
						capabilities);
					if (allowUnsupportedAlgorithms)
						return brDescriptor;
					descriptor = isCurve25519Supported()
						? brDescriptor
						: null;
				}
					break;
			}
			return _wellKnowDescriptors.GetOrAdd(complexAlgName, descriptor);
		}

		/// <summary>
		/// TryGetValue leaves desc null on a miss, so a missing key and a key stored with null look
		/// the same to callers.
		/// </summary>
		private static BCryptAsymmetricAlgorithmDescriptor findDescriptor(string complexName)
		{
			BCryptAsymmetricAlgorithmDescriptor desc;
			_wellKnowDescriptors.TryGetValue(complexName, out desc);
			return desc;
		}

		/// <summary>
		/// Turns a recognized ecdsa- name into its CNG algorithm name and tag: NIST curves get
		/// DsaTag, the others GenericDsaTag, and any other string yields None.
		/// </summary>
		private static Optional<BCryptAsymmetricAlgorithmComplexName> createECDSAComplexName(string rawComplexName)
		{
			switch (rawComplexName)
			{
				case "ecdsa-sha2-nistp256":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-nistp256",
						BCryptAsymmetricAlgorithmTag.DsaTag,
						BCryptAlgorithmName.ECDsaP256,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-nistp384":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-nistp384",
						BCryptAsymmetricAlgorithmTag.DsaTag,
						BCryptAlgorithmName.ECDsaP384,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-nistp521":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-nistp521",
						BCryptAsymmetricAlgorithmTag.DsaTag,
						BCryptAlgorithmName.ECDsaP521,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-brainpoolp256r1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-brainpoolp256r1",
						BCryptAsymmetricAlgorithmTag.GenericDsaTag,
						BCryptAlgorithmName.ECDSABrainpoolP256R1,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-brainpoolp384r1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-brainpoolp384r1",
						BCryptAsymmetricAlgorithmTag.GenericDsaTag,
						BCryptAlgorithmName.ECDSABrainpoolP384R1,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-brainpoolp512r1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-brainpoolp512r1",
						BCryptAsymmetricAlgorithmTag.GenericDsaTag,
						BCryptAlgorithmName.ECDSABrainpoolP512R1,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-secp256k1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-secp256k1",
						BCryptAsymmetricAlgorithmTag.GenericDsaTag,
						BCryptAlgorithmName.EcdsaSecP256K1,
						AsymmetricKeyAlgorithmId.ECDsa);
				case "ecdsa-sha2-curve25519":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdsa-sha2-curve25519",
						BCryptAsymmetricAlgorithmTag.GenericDsaTag,
						BCryptAlgorithmName.Ecdsa25519,
						AsymmetricKeyAlgorithmId.ECDsa);
				default:
					return Optional<BCryptAsymmetricAlgorithmComplexName>.None;
			}
		}

		/// <summary>
		/// Same mapping for ecdh- names: NIST curves get DiffieHellmanTag, the others
		/// GenericECDHTag, and anything else yields None.
		/// </summary>
		private static Optional<BCryptAsymmetricAlgorithmComplexName> createECDHComplexName(string rawComplexName)
		{
			switch (rawComplexName)
			{
				case "ecdh-sha2-nistp256":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-nistp256",
						BCryptAsymmetricAlgorithmTag.DiffieHellmanTag,
						BCryptAlgorithmName.ECDiffieHellmanP256,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-nistp384":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-nistp384",
						BCryptAsymmetricAlgorithmTag.DiffieHellmanTag,
						BCryptAlgorithmName.ECDiffieHellmanP384,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-nistp521":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-nistp521",
						BCryptAsymmetricAlgorithmTag.DiffieHellmanTag,
						BCryptAlgorithmName.ECDiffieHellmanP521,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-brainpoolp256r1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-brainpoolp256r1",
						BCryptAsymmetricAlgorithmTag.GenericECDHTag,
						BCryptAlgorithmName.ECDHBrainpoolP256R1,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-brainpoolp384r1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-brainpoolp384r1",
						BCryptAsymmetricAlgorithmTag.GenericECDHTag,
						BCryptAlgorithmName.ECDHBrainpoolP384R1,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-brainpoolp512r1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-brainpoolp512r1",
						BCryptAsymmetricAlgorithmTag.GenericECDHTag,
						BCryptAlgorithmName.ECDHBrainpoolP512R1,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-curve25519":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-curve25519",
						BCryptAsymmetricAlgorithmTag.GenericECDHTag,
						BCryptAlgorithmName.Ecdh25519,
						AsymmetricKeyAlgorithmId.ECDH);
				case "ecdh-sha2-secp256k1":
					return new BCryptAsymmetricAlgorithmComplexName(
						"ecdh-sha2-secp256k1",
						BCryptAsymmetricAlgorithmTag.GenericECDHTag,
						BCryptAlgorithmName.EcdhSecP256K1,
						AsymmetricKeyAlgorithmId.ECDH);
				default:
					return Optional<BCryptAsymmetricAlgorithmComplexName>.None;
			}
		}

		/// <summary>
		/// FIPS-only mode disables these curves regardless of platform, and the &amp;&amp; then
		/// skips the platform query.
		/// </summary>
		private static bool isBrainpoolAndSecPk1Supported()
		{
			return !CryptoHelper.UseFipsAlgorithmsOnly && BCryptPlatformHelpers.IsBrainpoolAndSecPk1Supported();
		}

		private static bool isCurve25519Supported()
		{
			return !CryptoHelper.UseFipsAlgorithmsOnly && BCryptPlatformHelpers.IsCurve25519Supported();
		}
	}
}
