/*
 * Keeps a process-wide registry of asymmetric key algorithm descriptors, each pairing a vnipz
 * name, key information and a factory that builds the algorithm object. A static constructor fills
 * the registry once when CryptoHelper.yexfc is set. It fills the descriptors by string key first,
 * then the ecdh/ecdsa counterpart pairs, then the key-exchange, signature and encryption sets; the
 * pairs and sets are resolved through FromName and so depend on the descriptors already being
 * present. Later, FromName serves lookups and creates and registers rsa, dsa and dh descriptors on
 * demand for names not yet stored. A descriptor's capability flags and counterpart come from these
 * shared static collections, while AlgorithmFactories supplies the delegates that create the
 * algorithm objects.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Rebex;
using Rebex.Security.Cryptography;

namespace ioqcn
{
	/// <summary>
	/// The class overrides neither Equals nor GetHashCode, so descriptors compare by reference and
	/// counterpart lookups only match the exact instances held in the registry.
	/// </summary>
	internal class AlgorithmDescriptor
	{
		/// <summary>
		/// Runs before the first use of any static member, so the registry is filled before
		/// FromName or the set properties are reached; while CryptoHelper.yexfc is false nothing is
		/// filled and the static collections stay null.
		/// </summary>
		static AlgorithmDescriptor()
		{
			EnsureInitialized();
		}
		/// <summary>
		/// Keyed by the exact string given to FromName, using the default case-sensitive string
		/// comparer.
		/// </summary>
		private static ConcurrentDictionary<string, AlgorithmDescriptor> descriptors;
		private readonly Func<AlgorithmDescriptor, hpota> algorithmFactory;
		/// <summary>
		/// The three capability delegates start as this instance's IsIn...Set methods and are then
		/// wrapped, so every CanSign, CanExchangeKeys or CanEncrypt read asks the shared static
		/// sets instead of a value fixed at construction.
		/// </summary>
		private readonly Func<bool> canExchangeKeysFunc;
		private readonly Func<bool> canSignFunc;
		private readonly Func<bool> canEncryptFunc;
		/// <summary>
		/// Per-descriptor extra gate; the three-argument constructor supplies one that always
		/// returns true.
		/// </summary>
		private readonly Func<bool> isSupportedFunc;
		private Lazy<ztzcl> algorithmTraits;
		/// <summary>
		/// Holds each ecdh descriptor mapped to its ecdsa descriptor and also the reverse, so one
		/// lookup works from either side.
		/// </summary>
		private static ConcurrentDictionary<AlgorithmDescriptor, AlgorithmDescriptor> counterparts;
		private static ConcurrentDictionary<DescriptorSet, hawib<AlgorithmDescriptor>> descriptorSets;
		private vnipz complexName;
		private nrrsn keyInfo;
		/// <summary>
		/// Public so callers can force registration explicitly; Initialize is skipped while
		/// CryptoHelper.yexfc is false.
		/// </summary>
		public static void EnsureInitialized()
		{
			if (Rebex.Security.Cryptography.CryptoHelper.yexfc)
			{
				Initialize();
			}
		}
		public AlgorithmDescriptor(vnipz complexName, nrrsn keyInfo, Func<AlgorithmDescriptor, hpota> algFactory)
			: this(complexName, keyInfo, algFactory, () => true)
		{
		}
		/// <summary>
		/// complexName, keyInfo and algFactory must be non-null, while isSupportedFunc is stored
		/// without a check.
		/// </summary>
		public AlgorithmDescriptor(vnipz complexName, nrrsn keyInfo, Func<AlgorithmDescriptor, hpota> algFactory, Func<bool> isSupportedFunc)
		{
			if (complexName == null)
			{
				throw new ArgumentNullException("complexName");
			}
			if (keyInfo == null)
			{
				throw new ArgumentNullException("keyInfo");
			}
			if (algFactory == null)
			{
				throw new ArgumentNullException("algFactory");
			}
			ComplexName = complexName;
			KeyInfo = keyInfo;
			algorithmFactory = algFactory;
			canSignFunc = IsInSignatureSet;
			canExchangeKeysFunc = IsInKeyExchangeSet;
			canEncryptFunc = IsInEncryptionSet;
			// Each set check is bound to this instance first and then passed through kchtw.uqisz,
			// and the wrapped delegate replaces the raw one.
			canExchangeKeysFunc = kchtw.uqisz<bool>(canExchangeKeysFunc);
			canSignFunc = kchtw.uqisz<bool>(canSignFunc);
			canEncryptFunc = kchtw.uqisz<bool>(canEncryptFunc);
			this.isSupportedFunc = isSupportedFunc;
			// ExecutionAndPublication makes concurrent first readers share one ztzcl built once.
			algorithmTraits = new Lazy<ztzcl>(CreateAlgorithmTraits, LazyThreadSafetyMode.ExecutionAndPublication);
		}
		public bool CanSign => canSignFunc();
		public bool CanExchangeKeys => canExchangeKeysFunc();
		public bool CanEncrypt => canEncryptFunc();
		public ztzcl AlgorithmTraits => algorithmTraits.Value;
		/// <summary>
		/// False whenever CryptoHelper.yexfc is false, regardless of the per-descriptor gate; a
		/// brainpool descriptor, for example, also reports false when FIPS-only mode is on.
		/// </summary>
		public bool IsSupported => Rebex.Security.Cryptography.CryptoHelper.yexfc && isSupportedFunc();
		public vnipz ComplexName
		{
			get
			{
				return complexName;
			}
			private set
			{
				complexName = value;
			}
		}
		/// <summary>
		/// Exact key lookup comes first, and the prefix checks run only on a miss. The prefix test
		/// ignores case but the key lookup does not, so "RSA..." misses a stored "rsa..." key and,
		/// if nrrsn.draxo accepts it, is registered as a separate descriptor under its own
		/// spelling.
		/// </summary>
		public static AlgorithmDescriptor FromName(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("complexName");
			}
			// Returns null rather than throwing while yexfc is false, so callers must handle a
			// null result.
			if (!Rebex.Security.Cryptography.CryptoHelper.yexfc)
			{
				return null;
			}
			AlgorithmDescriptor descriptor = FindByName(name);
			if (descriptor != null)
			{
				return descriptor;
			}
			// The three prefixes do not overlap, and names starting with "ecdh" or "ecdsa" match
			// none of them, so an unknown elliptic-curve name such as "ecdh-sha2-unknown" returns
			// null.
			if (name.StartsWith("rsa", StringComparison.OrdinalIgnoreCase))
			{
				return RegisterRsa(name);
			}
			if (name.StartsWith("dsa", StringComparison.OrdinalIgnoreCase))
			{
				return RegisterDsa(name);
			}
			if (name.StartsWith("dh", StringComparison.OrdinalIgnoreCase))
			{
				return RegisterDiffieHellman(name);
			}
			return null;
		}
		/// <summary>
		/// Traits for which rlrpi() is true are rejected; all others are turned into a registry key
		/// by GetName and resolved like any other name.
		/// </summary>
		public static AlgorithmDescriptor FromTraits(lhsqb traits)
		{
			if (traits == null)
			{
				throw new ArgumentNullException("bCryptAlgorithmTraits");
			}
			if (traits.rlrpi())
			{
				throw new ArgumentException("bCryptAlgorithmTraits");
			}
			if (!Rebex.Security.Cryptography.CryptoHelper.yexfc)
			{
				return null;
			}
			return FromName(GetName(traits));
		}
		/// <summary>
		/// Returns null for any descriptor outside the eight ecdh/ecdsa pairs, which includes the
		/// rsa, dsa and dh ones and any registered later by FromName.
		/// </summary>
		public virtual AlgorithmDescriptor GetCounterpart()
		{
			return FindCounterpart(this);
		}
		public nrrsn KeyInfo
		{
			get
			{
				return keyInfo;
			}
			private set
			{
				keyInfo = value;
			}
		}
		public fdvym BCryptAlgorithmName => ComplexName.bnslc;
		public AsymmetricKeyAlgorithmId AlgorithmId => ComplexName.cdcyb;
		/// <summary>
		/// The factory runs on every call, and every AlgorithmFactories factory constructs a new
		/// object, so each call yields a fresh hpota bound to this descriptor.
		/// </summary>
		public virtual hpota CreateAlgorithm()
		{
			return algorithmFactory(this);
		}
		/// <summary>
		/// Order matters: descriptorSets must exist before the set fills, and the registry must be
		/// filled before FillCounterparts and the set fills, which resolve every entry through
		/// FromName. A second call replaces the registry, the counterpart map and the sets with
		/// fresh collections.
		/// </summary>
		public static void Initialize()
		{
			descriptorSets = new ConcurrentDictionary<DescriptorSet, hawib<AlgorithmDescriptor>>();
			FillDescriptors();
			FillCounterparts();
			FillKeyExchangeSet();
			FillSignatureSet();
			FillEncryptionSet();
		}
		/// <summary>
		/// Each set property creates its empty hawib on first use through GetOrAdd, so the
		/// Add...Set helpers work even before that set's Fill method has run.
		/// </summary>
		private static hawib<AlgorithmDescriptor> KeyExchangeSet => descriptorSets.GetOrAdd(DescriptorSet.KeyExchange, static key => new hawib<AlgorithmDescriptor>());
		private static hawib<AlgorithmDescriptor> SignatureSet => descriptorSets.GetOrAdd(DescriptorSet.Signature, static key => new hawib<AlgorithmDescriptor>());
		private static hawib<AlgorithmDescriptor> EncryptionSet => descriptorSets.GetOrAdd(DescriptorSet.Encryption, static key => new hawib<AlgorithmDescriptor>());
		public override string ToString() =>
			rwrgu.aphwj("KeyInfo: {0}, BCryptAlgorithmName: {1}", KeyInfo, BCryptAlgorithmName);
		/// <summary>
		/// Two key shapes: with ouvrc set, the lowercased ajumf, "-", "sha2", "-" and ndbgw go to
		/// rwrgu.zxpol, laid out like keys such as "ecdsa-sha2-nistp256"; otherwise the lowercased
		/// ajumf and ouios go to rwrgu.watwd, following the prefix-plus-suffix shape of the rsa,
		/// dsa and dh keys.
		/// </summary>
		private static string GetName(lhsqb traits)
		{
			if (traits.ouvrc)
			{
				return rwrgu.zxpol(new string[]
				{
					traits.ajumf.ToString().ToLowerInvariant(),
					"-",
					"sha2",
					"-",
					traits.ndbgw
				});
			}
			return rwrgu.watwd(new object[]
			{
				traits.ajumf.ToString().ToLowerInvariant(),
				traits.ouios
			});
		}
		/// <summary>
		/// Uses the same vnipz values as the rsa entries in FillDescriptors, so rsa descriptors
		/// differ only in their key info.
		/// </summary>
		private static AlgorithmDescriptor CreateRsa(nrrsn keyInfo) =>
			new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), keyInfo, AlgorithmFactories.Rsa);
		private static AlgorithmDescriptor CreateDiffieHellman(nrrsn keyInfo) =>
			new AlgorithmDescriptor(new vnipz("dh", bsnop.hiwzb, fdvym.msfbe, AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, AlgorithmFactories.DiffieHellman);
		private static AlgorithmDescriptor CreateDsa(nrrsn keyInfo) =>
			new AlgorithmDescriptor(new vnipz("dsa", bsnop.qbtls, fdvym.akgcn, AsymmetricKeyAlgorithmId.DSA), keyInfo, AlgorithmFactories.Dsa);
		/// <summary>
		/// A null result makes every Register method return null without touching the registry.
		/// </summary>
		private static nrrsn ParseKeyInfo(string name)
		{
			return nrrsn.draxo(name);
		}
		/// <summary>
		/// GetOrAdd settles races on the same name: only the thread whose new descriptor was stored
		/// adds it to the sets, and any other thread gets the stored instance while its own copy is
		/// dropped, so a name reaches the sets once. RSA joins both the signature and encryption
		/// sets.
		/// </summary>
		private static AlgorithmDescriptor RegisterRsa(string name)
		{
			nrrsn keyInfo = ParseKeyInfo(name);
			if (keyInfo == null)
			{
				return null;
			}
			AlgorithmDescriptor created = CreateRsa(keyInfo);
			AlgorithmDescriptor registered = descriptors.GetOrAdd(name, created);
			if (registered != created)
			{
				return registered;
			}
			AddToSignatureSet(created);
			AddToEncryptionSet(created);
			return registered;
		}
		/// <summary>
		/// DSA descriptors join only the signature set.
		/// </summary>
		private static AlgorithmDescriptor RegisterDsa(string name)
		{
			nrrsn keyInfo = ParseKeyInfo(name);
			if (keyInfo == null)
			{
				return null;
			}
			AlgorithmDescriptor created = CreateDsa(keyInfo);
			AlgorithmDescriptor registered = descriptors.GetOrAdd(name, created);
			if (registered != created)
			{
				return registered;
			}
			AddToSignatureSet(created);
			return registered;
		}
		/// <summary>
		/// Diffie-Hellman descriptors join only the key-exchange set.
		/// </summary>
		private static AlgorithmDescriptor RegisterDiffieHellman(string name)
		{
			nrrsn keyInfo = ParseKeyInfo(name);
			if (keyInfo == null)
			{
				return null;
			}
			AlgorithmDescriptor created = CreateDiffieHellman(keyInfo);
			AlgorithmDescriptor registered = descriptors.GetOrAdd(name, created);
			if (registered != created)
			{
				return registered;
			}
			AddToKeyExchangeSet(created);
			return registered;
		}
		private static void AddToSignatureSet(AlgorithmDescriptor descriptor)
		{
			SignatureSet.lqdzi(descriptor);
		}
		private static void AddToEncryptionSet(AlgorithmDescriptor descriptor)
		{
			EncryptionSet.lqdzi(descriptor);
		}
		private static void AddToKeyExchangeSet(AlgorithmDescriptor descriptor)
		{
			KeyExchangeSet.lqdzi(descriptor);
		}
		/// <summary>
		/// TryGetValue leaves descriptor null on a miss, which is what FromName tests for.
		/// </summary>
		private static AlgorithmDescriptor FindByName(string name)
		{
			descriptors.TryGetValue(name, out AlgorithmDescriptor descriptor);
			return descriptor;
		}
		/// <summary>
		/// Only the six rsa registry entries are placed in the encryption set here.
		/// </summary>
		private static void FillEncryptionSet()
		{
			EncryptionSet.cxntt(new AlgorithmDescriptor[]
			{
				FromName("rsa" + mjwfv.cssuu.mpbos.ToString()),
				FromName("rsa" + mjwfv.dyacl.mpbos.ToString()),
				FromName("rsa" + mjwfv.abjam.mpbos.ToString()),
				FromName("rsa" + mjwfv.tmfje.mpbos.ToString()),
				FromName("rsa" + mjwfv.dcunk.mpbos.ToString()),
				FromName("rsa" + mjwfv.qabtd.mpbos.ToString())
			});
		}
		private static AlgorithmDescriptor FindCounterpart(AlgorithmDescriptor originalDescriptor)
		{
			if (originalDescriptor == null)
			{
				throw new ArgumentNullException("originalDescriptor");
			}
			counterparts.TryGetValue(originalDescriptor, out AlgorithmDescriptor counterpart);
			return counterpart;
		}
		/// <summary>
		/// Sixteen entries: seven named ecdsa curves, curve25519, six rsa and two dsa; every name
		/// is already stored by FillDescriptors, so FromName returns the registry instances.
		/// </summary>
		private static void FillSignatureSet()
		{
			SignatureSet.cxntt(new AlgorithmDescriptor[]
			{
				FromName("ecdsa-sha2-nistp256"),
				FromName("ecdsa-sha2-nistp384"),
				FromName("ecdsa-sha2-nistp521"),
				FromName("ecdsa-sha2-brainpoolp256r1"),
				FromName("ecdsa-sha2-brainpoolp384r1"),
				FromName("ecdsa-sha2-brainpoolp512r1"),
				FromName("ecdsa-sha2-secp256k1"),
				FromName("rsa" + mjwfv.cssuu.mpbos.ToString()),
				FromName("rsa" + mjwfv.dyacl.mpbos.ToString()),
				FromName("rsa" + mjwfv.abjam.mpbos.ToString()),
				FromName("rsa" + mjwfv.tmfje.mpbos.ToString()),
				FromName("rsa" + mjwfv.dcunk.mpbos.ToString()),
				FromName("rsa" + mjwfv.qabtd.mpbos.ToString()),
				FromName("dsa" + mjwfv.cssuu.mpbos.ToString()),
				FromName("dsa" + mjwfv.dyacl.mpbos.ToString()),
				FromName("ecdsa-sha2-curve25519")
			});
		}
		/// <summary>
		/// Twelve entries: eight ecdh curves and four dh descriptors, all taken from the registry.
		/// </summary>
		private static void FillKeyExchangeSet()
		{
			KeyExchangeSet.cxntt(new AlgorithmDescriptor[]
			{
				FromName("ecdh-sha2-nistp256"),
				FromName("ecdh-sha2-nistp384"),
				FromName("ecdh-sha2-nistp521"),
				FromName("ecdh-sha2-brainpoolp256r1"),
				FromName("ecdh-sha2-brainpoolp384r1"),
				FromName("ecdh-sha2-brainpoolp512r1"),
				FromName("ecdh-sha2-secp256k1"),
				FromName("ecdh-sha2-curve25519"),
				FromName("dh" + mjwfv.cssuu.mpbos.ToString()),
				FromName("dh" + mjwfv.dyacl.mpbos.ToString()),
				FromName("dh" + mjwfv.abjam.mpbos.ToString()),
				FromName("dh" + mjwfv.tmfje.mpbos.ToString())
			});
		}
		private static void FillCounterparts()
		{
			// Keys and values are the stored registry instances, which matters because descriptors
			// compare by reference.
			ConcurrentDictionary<AlgorithmDescriptor, AlgorithmDescriptor> items = new ConcurrentDictionary<AlgorithmDescriptor, AlgorithmDescriptor>(new Dictionary<AlgorithmDescriptor, AlgorithmDescriptor>
			{
				{
					FromName("ecdh-sha2-nistp256"),
					FromName("ecdsa-sha2-nistp256")
				},
				{
					FromName("ecdh-sha2-nistp384"),
					FromName("ecdsa-sha2-nistp384")
				},
				{
					FromName("ecdh-sha2-nistp521"),
					FromName("ecdsa-sha2-nistp521")
				},
				{
					FromName("ecdh-sha2-brainpoolp256r1"),
					FromName("ecdsa-sha2-brainpoolp256r1")
				},
				{
					FromName("ecdh-sha2-brainpoolp384r1"),
					FromName("ecdsa-sha2-brainpoolp384r1")
				},
				{
					FromName("ecdh-sha2-brainpoolp512r1"),
					FromName("ecdsa-sha2-brainpoolp512r1")
				},
				{
					FromName("ecdh-sha2-secp256k1"),
					FromName("ecdsa-sha2-secp256k1")
				},
				{
					FromName("ecdh-sha2-curve25519"),
					FromName("ecdsa-sha2-curve25519")
				}
			});
			// The reversed pairs are collected before any is added, so only the eight original
			// pairs get reversed; adding inside the loop could let the ConcurrentDictionary
			// enumeration visit a new entry and re-add a key that already exists.
			List<KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>> list = new List<KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>>();
			foreach (KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor> item in items)
			{
				list.Add(new KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>(item.Value, item.Key));
			}
			// ICollection.Add throws on a duplicate key, so a descriptor appearing on both sides
			// of a pair would stop initialization.
			list.ForEach(item => ((ICollection<KeyValuePair<AlgorithmDescriptor, AlgorithmDescriptor>>)items).Add(item));
			// Assigned only after both directions are present, so readers never see a one-way map.
			counterparts = items;
		}
		/// <summary>
		/// Each elliptic-curve descriptor gets its own vnipz, while the four dh descriptors share
		/// one diffieHellman instance and differ only in key info from nrrsn.nzbqf.
		/// </summary>
		private static void FillDescriptors()
		{
			vnipz ecdhNistP256 = new vnipz("ecdh-sha2-nistp256", bsnop.hiwzb, fdvym.qkmgl, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdhNistP384 = new vnipz("ecdh-sha2-nistp384", bsnop.hiwzb, fdvym.qhvca, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdhNistP521 = new vnipz("ecdh-sha2-nistp521", bsnop.hiwzb, fdvym.yvtue, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdsaNistP256 = new vnipz("ecdsa-sha2-nistp256", bsnop.clefc, fdvym.oyyvr, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdsaNistP384 = new vnipz("ecdsa-sha2-nistp384", bsnop.clefc, fdvym.nizjg, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdsaNistP521 = new vnipz("ecdsa-sha2-nistp521", bsnop.clefc, fdvym.iuoja, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdhBrainpoolP256 = new vnipz("ecdh-sha2-brainpoolp256r1", bsnop.bflpu, fdvym.wydsy, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdhBrainpoolP384 = new vnipz("ecdh-sha2-brainpoolp384r1", bsnop.bflpu, fdvym.jsckr, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdhBrainpoolP512 = new vnipz("ecdh-sha2-brainpoolp512r1", bsnop.bflpu, fdvym.cwuvb, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdhCurve25519 = new vnipz("ecdh-sha2-curve25519", bsnop.bflpu, fdvym.uyqzp, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdsaBrainpoolP256 = new vnipz("ecdsa-sha2-brainpoolp256r1", bsnop.dljbs, fdvym.rvxoi, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdsaBrainpoolP384 = new vnipz("ecdsa-sha2-brainpoolp384r1", bsnop.dljbs, fdvym.qecqk, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdsaBrainpoolP512 = new vnipz("ecdsa-sha2-brainpoolp512r1", bsnop.dljbs, fdvym.zzfrm, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdhSecp256k1 = new vnipz("ecdh-sha2-secp256k1", bsnop.bflpu, fdvym.scxav, AsymmetricKeyAlgorithmId.ECDH);
			vnipz ecdsaSecp256k1 = new vnipz("ecdsa-sha2-secp256k1", bsnop.dljbs, fdvym.iwknh, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz ecdsaCurve25519 = new vnipz("ecdsa-sha2-curve25519", bsnop.dljbs, fdvym.iajdw, AsymmetricKeyAlgorithmId.ECDsa);
			vnipz diffieHellman = new vnipz("dh", bsnop.hiwzb, fdvym.msfbe, AsymmetricKeyAlgorithmId.DiffieHellman);
			// Keys match what FromName and GetName produce: literal curve names, or "rsa", "dsa"
			// or "dh" followed by mpbos.ToString() of an mjwfv value. Entries without a fourth
			// argument are gated only by CryptoHelper.yexfc; brainpool and secp256k1 use
			// IsNonFipsCurveSupported, and the curve25519 pair uses IsCurve25519Supported.
			descriptors = new ConcurrentDictionary<string, AlgorithmDescriptor>(new Dictionary<string, AlgorithmDescriptor>
			{
				{
					"ecdh-sha2-nistp256",
					new AlgorithmDescriptor(ecdhNistP256, nrrsn.opgbl(ecdhNistP256, mjwfv.xweou), AlgorithmFactories.EcDh)
				},
				{
					"ecdh-sha2-nistp384",
					new AlgorithmDescriptor(ecdhNistP384, nrrsn.opgbl(ecdhNistP384, mjwfv.gbjpg), AlgorithmFactories.EcDh)
				},
				{
					"ecdh-sha2-nistp521",
					new AlgorithmDescriptor(ecdhNistP521, nrrsn.opgbl(ecdhNistP521, mjwfv.srsfa), AlgorithmFactories.EcDh)
				},
				{
					"ecdsa-sha2-nistp256",
					new AlgorithmDescriptor(ecdsaNistP256, nrrsn.opgbl(ecdsaNistP256, mjwfv.xweou), AlgorithmFactories.EcDsa)
				},
				{
					"ecdsa-sha2-nistp384",
					new AlgorithmDescriptor(ecdsaNistP384, nrrsn.opgbl(ecdsaNistP384, mjwfv.gbjpg), AlgorithmFactories.EcDsa)
				},
				{
					"ecdsa-sha2-nistp521",
					new AlgorithmDescriptor(ecdsaNistP521, nrrsn.opgbl(ecdsaNistP521, mjwfv.srsfa), AlgorithmFactories.EcDsa)
				},
				{
					"ecdh-sha2-brainpoolp256r1",
					new AlgorithmDescriptor(ecdhBrainpoolP256, nrrsn.opgbl(ecdhBrainpoolP256, mjwfv.xweou), AlgorithmFactories.EcDh, IsNonFipsCurveSupported)
				},
				{
					"ecdh-sha2-brainpoolp384r1",
					new AlgorithmDescriptor(ecdhBrainpoolP384, nrrsn.opgbl(ecdhBrainpoolP384, mjwfv.gbjpg), AlgorithmFactories.EcDh, IsNonFipsCurveSupported)
				},
				{
					"ecdh-sha2-brainpoolp512r1",
					new AlgorithmDescriptor(ecdhBrainpoolP512, nrrsn.opgbl(ecdhBrainpoolP512, mjwfv.cssuu), AlgorithmFactories.EcDh, IsNonFipsCurveSupported)
				},
				{
					"ecdsa-sha2-brainpoolp256r1",
					new AlgorithmDescriptor(ecdsaBrainpoolP256, nrrsn.opgbl(ecdsaBrainpoolP256, mjwfv.xweou), AlgorithmFactories.EcDsa, IsNonFipsCurveSupported)
				},
				{
					"ecdsa-sha2-brainpoolp384r1",
					new AlgorithmDescriptor(ecdsaBrainpoolP384, nrrsn.opgbl(ecdsaBrainpoolP384, mjwfv.gbjpg), AlgorithmFactories.EcDsa, IsNonFipsCurveSupported)
				},
				{
					"ecdsa-sha2-brainpoolp512r1",
					new AlgorithmDescriptor(ecdsaBrainpoolP512, nrrsn.opgbl(ecdsaBrainpoolP512, mjwfv.cssuu), AlgorithmFactories.EcDsa, IsNonFipsCurveSupported)
				},
				{
					"ecdh-sha2-secp256k1",
					new AlgorithmDescriptor(ecdhSecp256k1, nrrsn.opgbl(ecdhSecp256k1, mjwfv.xweou), AlgorithmFactories.EcDh, IsNonFipsCurveSupported)
				},
				{
					"ecdsa-sha2-secp256k1",
					new AlgorithmDescriptor(ecdsaSecp256k1, nrrsn.opgbl(ecdsaSecp256k1, mjwfv.xweou), AlgorithmFactories.EcDsa, IsNonFipsCurveSupported)
				},
				{
					"rsa" + mjwfv.cssuu.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), nrrsn.qbwgv(mjwfv.cssuu), AlgorithmFactories.Rsa)
				},
				{
					"rsa" + mjwfv.dyacl.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), nrrsn.qbwgv(mjwfv.dyacl), AlgorithmFactories.Rsa)
				},
				{
					"rsa" + mjwfv.abjam.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), nrrsn.qbwgv(mjwfv.abjam), AlgorithmFactories.Rsa)
				},
				{
					"rsa" + mjwfv.tmfje.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), nrrsn.qbwgv(mjwfv.tmfje), AlgorithmFactories.Rsa)
				},
				{
					"rsa" + mjwfv.dcunk.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), nrrsn.qbwgv(mjwfv.dcunk), AlgorithmFactories.Rsa)
				},
				{
					"rsa" + mjwfv.qabtd.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("rsa", bsnop.qbtls, fdvym.fytst, AsymmetricKeyAlgorithmId.RSA), nrrsn.qbwgv(mjwfv.qabtd), AlgorithmFactories.Rsa)
				},
				{
					"dsa" + mjwfv.cssuu.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("dsa", bsnop.qbtls, fdvym.akgcn, AsymmetricKeyAlgorithmId.DSA), nrrsn.zrowa(mjwfv.cssuu), AlgorithmFactories.Dsa)
				},
				{
					"dsa" + mjwfv.dyacl.mpbos.ToString(),
					new AlgorithmDescriptor(new vnipz("dsa", bsnop.qbtls, fdvym.akgcn, AsymmetricKeyAlgorithmId.DSA), nrrsn.zrowa(mjwfv.dyacl), AlgorithmFactories.Dsa)
				},
				{
					"ecdsa-sha2-curve25519",
					new AlgorithmDescriptor(ecdsaCurve25519, nrrsn.opgbl(ecdsaCurve25519, mjwfv.fcabl), AlgorithmFactories.EcDsa, IsCurve25519Supported)
				},
				{
					"ecdh-sha2-curve25519",
					new AlgorithmDescriptor(ecdhCurve25519, nrrsn.opgbl(ecdhCurve25519, mjwfv.fcabl), AlgorithmFactories.EcDh, IsCurve25519Supported)
				},
				{
					"dh" + mjwfv.cssuu.mpbos.ToString(),
					new AlgorithmDescriptor(diffieHellman, nrrsn.nzbqf(diffieHellman, mjwfv.cssuu), AlgorithmFactories.DiffieHellman)
				},
				{
					"dh" + mjwfv.dyacl.mpbos.ToString(),
					new AlgorithmDescriptor(diffieHellman, nrrsn.nzbqf(diffieHellman, mjwfv.dyacl), AlgorithmFactories.DiffieHellman)
				},
				{
					"dh" + mjwfv.abjam.mpbos.ToString(),
					new AlgorithmDescriptor(diffieHellman, nrrsn.nzbqf(diffieHellman, mjwfv.abjam), AlgorithmFactories.DiffieHellman)
				},
				{
					"dh" + mjwfv.tmfje.mpbos.ToString(),
					new AlgorithmDescriptor(diffieHellman, nrrsn.nzbqf(diffieHellman, mjwfv.tmfje), AlgorithmFactories.DiffieHellman)
				}
			});
		}
		/// <summary>
		/// With UseFipsAlgorithmsOnly set, &amp;&amp; short-circuits and hsypf.wnahi is never
		/// called.
		/// </summary>
		private static bool IsNonFipsCurveSupported()
		{
			return !Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly && hsypf.wnahi();
		}
		/// <summary>
		/// Same pattern as the non-FIPS curve check, but decided by hsypf.eobbo.
		/// </summary>
		private static bool IsCurve25519Supported()
		{
			return !Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly && hsypf.eobbo();
		}
		private enum DescriptorSet
		{
			None,
			Signature,
			Encryption,
			KeyExchange
		}
		/// <summary>
		/// Evaluated through the wrapped delegate on CanSign reads, against the current contents of
		/// the shared set.
		/// </summary>
		private bool IsInSignatureSet()
		{
			return SignatureSet.qqdqs(this);
		}
		private bool IsInKeyExchangeSet()
		{
			return KeyExchangeSet.qqdqs(this);
		}
		private bool IsInEncryptionSet()
		{
			return EncryptionSet.qqdqs(this);
		}
		/// <summary>
		/// Runs once, from the Lazy created in the constructor.
		/// </summary>
		private ztzcl CreateAlgorithmTraits()
		{
			return new ztzcl(BCryptAlgorithmName);
		}
	}
	/// <summary>
	/// Supplies one factory per algorithm family, and each factory builds a new object for the
	/// descriptor it receives.
	/// </summary>
	internal static class AlgorithmFactories
	{
		/// <summary>
		/// Maps the lqmgi of each listed fdvym value to its family's factory; DH, RSA and DSA have
		/// one entry each, while elliptic curves have one per curve.
		/// </summary>
		private static Dictionary<string, Func<AlgorithmDescriptor, hpota>> factoriesByAlgorithmName;
		static AlgorithmFactories()
		{
			factoriesByAlgorithmName = new Dictionary<string, Func<AlgorithmDescriptor, hpota>>
			{
				{
					fdvym.akgcn.lqmgi,
					Dsa
				},
				{
					fdvym.wydsy.lqmgi,
					EcDh
				},
				{
					fdvym.jsckr.lqmgi,
					EcDh
				},
				{
					fdvym.cwuvb.lqmgi,
					EcDh
				},
				{
					fdvym.rvxoi.lqmgi,
					EcDsa
				},
				{
					fdvym.qecqk.lqmgi,
					EcDsa
				},
				{
					fdvym.zzfrm.lqmgi,
					EcDsa
				},
				{
					fdvym.qkmgl.lqmgi,
					EcDh
				},
				{
					fdvym.qhvca.lqmgi,
					EcDh
				},
				{
					fdvym.yvtue.lqmgi,
					EcDh
				},
				{
					fdvym.oyyvr.lqmgi,
					EcDsa
				},
				{
					fdvym.nizjg.lqmgi,
					EcDsa
				},
				{
					fdvym.iuoja.lqmgi,
					EcDsa
				},
				{
					fdvym.scxav.lqmgi,
					EcDh
				},
				{
					fdvym.fytst.lqmgi,
					Rsa
				},
				{
					fdvym.msfbe.lqmgi,
					DiffieHellman
				}
			};
		}
		/// <summary>
		/// Each property read converts the method group into a new delegate instance.
		/// </summary>
		public static Func<AlgorithmDescriptor, hpota> DiffieHellman => CreateDiffieHellman;
		public static Func<AlgorithmDescriptor, hpota> Rsa => CreateRsa;
		public static Func<AlgorithmDescriptor, hpota> Dsa => CreateDsa;
		public static Func<AlgorithmDescriptor, hpota> EcDsa => CreateEcDsa;
		public static Func<AlgorithmDescriptor, hpota> EcDh => CreateEcDh;
		private static hpota CreateEcDh(AlgorithmDescriptor descriptor)
		{
			return new psozy(descriptor);
		}
		private static hpota CreateEcDsa(AlgorithmDescriptor descriptor)
		{
			return new qulrk(descriptor);
		}
		private static hpota CreateDsa(AlgorithmDescriptor descriptor)
		{
			return new kokxv(descriptor);
		}
		private static hpota CreateRsa(AlgorithmDescriptor descriptor)
		{
			return new iyyjo(descriptor);
		}
		private static hpota CreateDiffieHellman(AlgorithmDescriptor descriptor)
		{
			return new siumf(descriptor);
		}
	}
}
