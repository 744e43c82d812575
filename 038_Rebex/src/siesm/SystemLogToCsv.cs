/*
 * KeyAlgorithmInfo resolves asymmetric algorithm names into descriptors. Each descriptor pairs an
 * xdkvn key info with a KeyAlgorithmParameters set, a usage mask and a key factory delegate, and
 * resolved descriptors are kept in one static concurrent dictionary keyed by the exact name
 * string. Find checks that dictionary first, then picks a family builder by name prefix. The
 * elliptic-curve builders match the name against a fixed table and may yield null when a curve
 * support check fails. Each descriptor builds its vaxgk context lazily from AlgorithmKind,
 * KeyFactories supplies the per-family gxmnl constructors, and KeyAlgorithmParameters parses or
 * assembles hash, name and encoder combinations.
 */
using Rebex.Security.Cryptography;
using System;

namespace siesm
{
	/// <summary>
	/// Internal.
	/// </summary>
	internal sealed class KeyAlgorithmInfo
	{
		/// <summary>
		/// Internal.
		/// </summary>
		private static System.Collections.Concurrent.ConcurrentDictionary<string, KeyAlgorithmInfo> cache;

		/// <summary>
		/// Internal.
		/// </summary>
		private readonly Func<KeyAlgorithmInfo, gxmnl> factory;

		/// <summary>
		/// Internal.
		/// </summary>
		private readonly System.Lazy<vaxgk> lazyContext;

		/// <summary>
		/// Internal.
		/// </summary>
		private bool supportsSignature;

		/// <summary>
		/// Internal.
		/// </summary>
		private bool supportsKeyAgreement;

		/// <summary>
		/// Internal.
		/// </summary>
		private bool supportsEncryption;

		/// <summary>
		/// Internal.
		/// </summary>
		private xdkvn keyInfo;

		/// <summary>
		/// Internal.
		/// </summary>
		private KeyAlgorithmParameters parameters;

		/// <summary>
		/// Internal.
		/// </summary>
		static KeyAlgorithmInfo()
		{
			// Initialize runs here so the cache exists before any static lookup, but only when
			// cgfsf.qpvss is true; Find and FromIdentifier test the same flag before they touch
			// the cache.
			Initialize();
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public KeyAlgorithmInfo(xdkvn info, KeyAlgorithmParameters parameterSet, Func<KeyAlgorithmInfo, gxmnl> keyFactory, wwxbz usage)
		{
			// All three references are required, and a zero usage mask is rejected, so every
			// descriptor carries at least one usage bit.
			if (info == null) throw new ArgumentNullException(aw.bq(57942));
			if (parameterSet == null) throw new ArgumentNullException(aw.bq(57954));
			if (keyFactory == null) throw new ArgumentNullException(aw.bq(57962));
			if (usage == 0) throw new ArgumentException(aw.bq(57969));
			KeyInfo = info;
			Parameters = parameterSet;
			factory = keyFactory;
			// Each flag tests one bit of the mask. For example, CreateRsa passes toolq | jduap,
			// which sets SupportsSignature and SupportsEncryption to true and SupportsKeyAgreement
			// to false.
			SupportsSignature = (usage & wwxbz.toolq) != 0;
			SupportsKeyAgreement = (usage & wwxbz.ancbr) != 0;
			SupportsEncryption = (usage & wwxbz.jduap) != 0;
			// ExecutionAndPublication makes concurrent first reads of Context run CreateContext
			// once, and every caller then sees that same vaxgk instance.
			lazyContext = new System.Lazy<vaxgk>(CreateContext, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public bool SupportsSignature
		{
			get { return supportsSignature; }
			private set { supportsSignature = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public bool SupportsKeyAgreement
		{
			get { return supportsKeyAgreement; }
			set { supportsKeyAgreement = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public bool SupportsEncryption
		{
			get { return supportsEncryption; }
			set { supportsEncryption = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public vaxgk Context
		{
			// The first read builds the context through CreateContext, and later reads return the
			// same instance.
			get { return lazyContext.Value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public xdkvn KeyInfo
		{
			get { return keyInfo; }
			private set { keyInfo = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public KeyAlgorithmParameters Parameters
		{
			get { return parameters; }
			private set { parameters = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public jlvmy AlgorithmKind
		{
			// AlgorithmKind and AlgorithmId are read straight from KeyInfo; AlgorithmKind is also
			// the value CreateContext passes to vaxgk.
			get { return KeyInfo.cpuaz; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public AsymmetricKeyAlgorithmId AlgorithmId
		{
			get { return KeyInfo.rrzzj; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static void Initialize()
		{
			// When cgfsf.qpvss is false the cache is left untouched, and Find then returns null
			// without reading it.
			if (!cgfsf.qpvss) return;
			ResetCache();
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmInfo Find(string name, bool ignoreAvailability = false)
		{
			// The exact name is tried in the cache first. Otherwise the prefix tests run in order
			// and the first match wins: the two elliptic-curve prefixes use the default
			// culture-sensitive, case-sensitive StartsWith, and the other three ignore case.
			// Because cache keys are the exact strings, two spellings that differ only in case are
			// stored as separate entries. A name matching no prefix returns null.
			if (name == null) throw new ArgumentNullException(aw.bq(57942));
			if (cgfsf.qpvss)
			{
				var cached = GetCached(name);
				if (cached != null) return cached;
				if (name.StartsWith(aw.bq(58305))) return GetEcdh(name, ignoreAvailability);
				if (name.StartsWith(aw.bq(57999))) return GetEcdsa(name, ignoreAvailability);
				if (name.StartsWith(aw.bq(19), StringComparison.OrdinalIgnoreCase)) return GetDiffieHellman(name);
				if (name.StartsWith(aw.bq(507), StringComparison.OrdinalIgnoreCase)) return GetRsa(name);
				if (name.StartsWith(aw.bq(511), StringComparison.OrdinalIgnoreCase)) return GetDsa(name);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmInfo FromIdentifier(sckdm identifier)
		{
			// A null identifier, or one for which nmpzw() returns true, is rejected. Otherwise the
			// string from rneiq() is looked up with the availability checks enabled.
			if (identifier == null) throw new ArgumentNullException(aw.bq(58006));
			if (identifier.nmpzw()) throw new ArgumentException(aw.bq(58006));
			if (cgfsf.qpvss)
			{
				return Find(identifier.rneiq(), ignoreAvailability: false);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public gxmnl CreateKey()
		{
			// The delegate given to the constructor receives this descriptor, so the key it
			// produces can reach the descriptor's parameters and context.
			return factory(this);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static void ResetCache()
		{
			// Reading Context forces the lazy context to be created for entries that never used
			// it, so that it can then be disposed. The null-conditional is needed because the
			// elliptic-curve builders can store null values when a support check fails.
			if (cache != null)
			{
				foreach (KeyAlgorithmInfo algorithm in cache.Values)
				{
					algorithm?.Context.Dispose();
				}
			}
			// A fresh dictionary replaces the old one, so later Find calls build their descriptors
			// again.
			cache = new System.Collections.Concurrent.ConcurrentDictionary<string, KeyAlgorithmInfo>();
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public override string ToString()
		{
			// The text is formatted through aqkxe.mqwha from the parameter set and the algorithm
			// kind.
			return aqkxe.mqwha(aw.bq(58024), Parameters, AlgorithmKind);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo CreateRsa(KeyAlgorithmParameters parameterSet)
		{
			// RSA descriptors are marked for signature and encryption use. Diffie-Hellman
			// descriptors below are marked for key agreement only, and DSA descriptors for
			// signature only.
			return new KeyAlgorithmInfo(new xdkvn(aw.bq(507), ihtju.crfqp, jlvmy.kxvte, AsymmetricKeyAlgorithmId.RSA), parameterSet, KeyFactories.CreateRsa, wwxbz.toolq | wwxbz.jduap);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo CreateDiffieHellman(KeyAlgorithmParameters parameterSet)
		{
			return new KeyAlgorithmInfo(new xdkvn(aw.bq(19), ihtju.cvqoe, jlvmy.dddyl, AsymmetricKeyAlgorithmId.DiffieHellman), parameterSet, KeyFactories.CreateDiffieHellman, wwxbz.ancbr);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo CreateDsa(KeyAlgorithmParameters parameterSet)
		{
			return new KeyAlgorithmInfo(new xdkvn(aw.bq(511), ihtju.crfqp, jlvmy.igeds, AsymmetricKeyAlgorithmId.DSA), parameterSet, KeyFactories.CreateDsa, wwxbz.toolq);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters ParseParameters(string name)
		{
			// Returns null when the text fits none of the forms Parse recognises, or when no hash
			// can be read from it.
			return KeyAlgorithmParameters.Parse(name);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo GetRsa(string name)
		{
			// A name that yields no parameter set returns null and adds nothing to the cache. If
			// another thread adds the same name first, GetOrAdd returns that thread's instance and
			// the new one is dropped before its context is ever created.
			var parameterSet = ParseParameters(name);
			if (parameterSet == null) return null;
			var algorithm = CreateRsa(parameterSet);
			return cache.GetOrAdd(name, algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo GetDsa(string name)
		{
			var parameterSet = ParseParameters(name);
			if (parameterSet == null) return null;
			var algorithm = CreateDsa(parameterSet);
			return cache.GetOrAdd(name, algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo GetDiffieHellman(string name)
		{
			var parameterSet = ParseParameters(name);
			if (parameterSet == null) return null;
			var algorithm = CreateDiffieHellman(parameterSet);
			return cache.GetOrAdd(name, algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo GetEcdsa(string name, bool ignoreAvailability)
		{
			// The name must exactly equal one of the eight entries in FindEcdsaKeyInfo; when
			// lookup.ijveu is true there was no match and null is returned. The first three names
			// are always built. The rest depend on IsCurveSupported or IsExtraCurveSupported, and
			// each branch chooses its own spkpd hash for ForCurve.
			cprsi<xdkvn> lookup = FindEcdsaKeyInfo(name);
			if (!lookup.ijveu)
			{
				xdkvn info = lookup.janqx();
				KeyAlgorithmInfo result = null;
				var usage = wwxbz.toolq;
				if (name == aw.bq(224))
				{
					result = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.ppucf), KeyFactories.CreateEcdsa, usage);
				}
				else if (name == aw.bq(3848))
				{
					result = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.egsdi), KeyFactories.CreateEcdsa, usage);
				}
				else if (name == aw.bq(3888))
				{
					result = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.rvyuf), KeyFactories.CreateEcdsa, usage);
				}
				else if (name == aw.bq(4005))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.ppucf), KeyFactories.CreateEcdsa, usage);
					// With ignoreAvailability set, the candidate is returned without any support
					// check and without being cached, so the next such call builds a new instance.
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(4032))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.egsdi), KeyFactories.CreateEcdsa, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(4063))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.zhzal), KeyFactories.CreateEcdsa, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(92))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.ppucf), KeyFactories.CreateEcdsa, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(58067))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.uoeqx), KeyFactories.CreateEcdsa, usage);
					if (ignoreAvailability) return candidate;
					result = (IsExtraCurveSupported() ? candidate : null);
				}
				// result is null when the support check failed, and that null is stored under the
				// name. GetCached reports a stored null the same as a missing entry, so Find goes
				// through this builder again on the next call.
				return cache.GetOrAdd(name, result);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo GetEcdh(string name, bool ignoreAvailability)
		{
			// This mirrors GetEcdsa for the key-agreement table, giving every descriptor ancbr
			// usage and the CreateEcdh factory.
			cprsi<xdkvn> lookup = FindEcdhKeyInfo(name);
			if (!lookup.ijveu)
			{
				xdkvn info = lookup.janqx();
				KeyAlgorithmInfo result = null;
				var usage = wwxbz.ancbr;
				if (name == aw.bq(3948))
				{
					result = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.ppucf), KeyFactories.CreateEcdh, usage);
				}
				else if (name == aw.bq(3971))
				{
					result = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.egsdi), KeyFactories.CreateEcdh, usage);
				}
				else if (name == aw.bq(3990))
				{
					result = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.rvyuf), KeyFactories.CreateEcdh, usage);
				}
				else if (name == aw.bq(3602))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.ppucf), KeyFactories.CreateEcdh, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(3624))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.egsdi), KeyFactories.CreateEcdh, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(3654))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.zhzal), KeyFactories.CreateEcdh, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(3928))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.ppucf), KeyFactories.CreateEcdh, usage);
					if (ignoreAvailability) return candidate;
					result = (IsCurveSupported() ? candidate : null);
				}
				else if (name == aw.bq(75))
				{
					KeyAlgorithmInfo candidate = new KeyAlgorithmInfo(info, KeyAlgorithmParameters.ForCurve(info, spkpd.uoeqx), KeyFactories.CreateEcdh, usage);
					if (ignoreAvailability) return candidate;
					result = (IsExtraCurveSupported() ? candidate : null);
				}
				return cache.GetOrAdd(name, result);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmInfo GetCached(string name)
		{
			// TryGetValue leaves cached null both when the name is absent and when a null value
			// was stored for it.
			KeyAlgorithmInfo cached;
			cache.TryGetValue(name, out cached);
			return cached;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static cprsi<xdkvn> FindEcdsaKeyInfo(string name)
		{
			// The string == operator compares ordinally and case-sensitively. Each match wraps a
			// new xdkvn holding the name, an ihtju value, a jlvmy kind and the ECDsa id, and no
			// match returns cprsi<xdkvn>.zxzhi.
			if (name == aw.bq(224))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(224), ihtju.yvdcx, jlvmy.ypxaw, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(3848))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3848), ihtju.yvdcx, jlvmy.yehzd, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(3888))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3888), ihtju.yvdcx, jlvmy.rqlul, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(4005))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(4005), ihtju.fcade, jlvmy.waghk, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(4032))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(4032), ihtju.fcade, jlvmy.dbwqn, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(4063))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(4063), ihtju.fcade, jlvmy.viqsq, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(92))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(92), ihtju.fcade, jlvmy.miurc, AsymmetricKeyAlgorithmId.ECDsa));
			if (name == aw.bq(58067))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(58067), ihtju.fcade, jlvmy.dlbxg, AsymmetricKeyAlgorithmId.ECDsa));
			return cprsi<xdkvn>.zxzhi;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static cprsi<xdkvn> FindEcdhKeyInfo(string name)
		{
			// This is the key-agreement counterpart of FindEcdsaKeyInfo: it covers the same number
			// of names, each paired with its own jlvmy kind and the ECDH id.
			if (name == aw.bq(3948))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3948), ihtju.cvqoe, jlvmy.cozdi, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(3971))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3971), ihtju.cvqoe, jlvmy.byzne, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(3990))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3990), ihtju.cvqoe, jlvmy.fbpbo, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(3602))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3602), ihtju.vphxz, jlvmy.aeqsh, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(3624))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3624), ihtju.vphxz, jlvmy.kflvc, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(3654))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3654), ihtju.vphxz, jlvmy.vlbtp, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(75))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(75), ihtju.vphxz, jlvmy.uiteu, AsymmetricKeyAlgorithmId.ECDH));
			if (name == aw.bq(3928))
				return new cprsi<xdkvn>(new xdkvn(aw.bq(3928), ihtju.vphxz, jlvmy.wnlgd, AsymmetricKeyAlgorithmId.ECDH));
			return cprsi<xdkvn>.zxzhi;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static bool IsCurveSupported()
		{
			// Both support checks need cgfsf.sluia to be false. The dpomg.qtczd result gates most
			// of the optional curves, and dpomg.halju gates the last one in each table.
			return !cgfsf.sluia && dpomg.qtczd();
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static bool IsExtraCurveSupported()
		{
			return !cgfsf.sluia && dpomg.halju();
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private vaxgk CreateContext()
		{
			// Only the lazyContext initializer calls this, so it runs at most once per descriptor.
			return new vaxgk(AlgorithmKind);
		}
	}

	/// <summary>
	/// Internal.
	/// </summary>
	internal static class KeyFactories
	{
		/// <summary>
		/// Internal.
		/// </summary>
		public static gxmnl CreateEcdh(KeyAlgorithmInfo algorithm)
		{
			// Every factory method wraps the descriptor in a new object of a family-specific gxmnl
			// type. These methods are the delegates the builders above pass to the constructor.
			return new dwbsg(algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static gxmnl CreateEcdsa(KeyAlgorithmInfo algorithm)
		{
			return new fbopd(algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static gxmnl CreateDsa(KeyAlgorithmInfo algorithm)
		{
			return new yjkov(algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static gxmnl CreateRsa(KeyAlgorithmInfo algorithm)
		{
			return new ygzon(algorithm);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static gxmnl CreateDiffieHellman(KeyAlgorithmInfo algorithm)
		{
			return new dwipq(algorithm);
		}
	}

	/// <summary>
	/// Internal.
	/// </summary>
	internal class KeyAlgorithmParameters
	{
		/// <summary>
		/// Internal.
		/// </summary>
		private string signatureName;

		/// <summary>
		/// Internal.
		/// </summary>
		private string signatureAlgorithmName;

		/// <summary>
		/// Internal.
		/// </summary>
		[vtbsw]
		private spkpd hashAlgorithm;

		/// <summary>
		/// Internal.
		/// </summary>
		private string algorithmName;

		/// <summary>
		/// Internal.
		/// </summary>
		private string name;

		/// <summary>
		/// Internal.
		/// </summary>
		private dsrtk encoder;

		/// <summary>
		/// Internal.
		/// </summary>
		private KeyAlgorithmParameters(spkpd hash, string baseName, string baseAlgorithmName, dsrtk valueEncoder)
		{
			// A null name becomes an empty string, so Name, AlgorithmName and their signature
			// fallbacks are never null. The encoder may be null, which HasEncoder reports.
			hashAlgorithm = hash;
			AlgorithmName = baseAlgorithmName ?? string.Empty;
			Name = baseName ?? string.Empty;
			Encoder = valueEncoder;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public spkpd HashAlgorithm
		{
			get { return hashAlgorithm; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public string AlgorithmName
		{
			get { return algorithmName; }
			private set { algorithmName = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public string Name
		{
			get { return name; }
			private set { name = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public string SignatureName
		{
			// An unset signature name falls back to Name. Only CreateWithSignatureNames sets one,
			// so only parameters built by ForRsaPss carry signature names of their own.
			get { return signatureName ?? Name; }
			private set { signatureName = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public string SignatureAlgorithmName
		{
			// This falls back to AlgorithmName the same way when no signature algorithm name was
			// set.
			get { return signatureAlgorithmName ?? AlgorithmName; }
			private set { signatureAlgorithmName = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public dsrtk Encoder
		{
			get { return encoder; }
			private set { encoder = value; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public bool HasEncoder
		{
			get { return Encoder != null; }
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public override string ToString()
		{
			return aqkxe.qxrtl(aw.bq(58085), HashAlgorithm, AlgorithmName, Name, SignatureName, SignatureAlgorithmName);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmParameters ForCurve(xdkvn keyInfo, spkpd hash)
		{
			// The curve encoder is built from both the key info and the hash, so each curve and
			// hash pairing gets its own uixuc.
			return Create(aw.bq(57725), aw.bq(57740), hash, new uixuc(keyInfo, hash));
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmParameters ForRsa(xdkvn keyInfo, spkpd hash)
		{
			// This builds the same names and jpvci encoder as the private CreateRsa that Parse
			// uses.
			return Create(aw.bq(57758), aw.bq(57768), hash, omdqb.jpvci);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmParameters ForRsaPss(spkpd hash)
		{
			// SignatureAlgorithmName gets the same string as AlgorithmName, while SignatureName
			// gets a different one.
			return CreateWithSignatureNames(aw.bq(57781), aw.bq(57800), aw.bq(57818), aw.bq(57800), hash, omdqb.sagls);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmParameters ForLegacy(spkpd hash)
		{
			// The encoder depends on the declaration order of spkpd: any hash ordered at or before
			// woyfn (woyfn included) gets zyejs, and any later hash gets vhjue.
			var valueEncoder = hash <= spkpd.woyfn ? omdqb.zyejs : omdqb.vhjue;
			return Create(aw.bq(57829), aw.bq(57844), hash, valueEncoder);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		public static KeyAlgorithmParameters Parse(string text)
		{
			// The three uajib tests run in this order and the first that accepts the text decides
			// the form. Text that no test accepts returns null.
			if (uajib.wwhsy(text))
			{
				return ParseRsa(text);
			}
			if (uajib.jyvrn(text))
			{
				return ParseRsaPss(text);
			}
			if (uajib.mntap(text))
			{
				return ParseLegacy(text);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters ParseRsaPss(string text)
		{
			// hocdm returns a nullable hash, and text without a recognisable hash gives null
			// instead of a parameter set.
			var hash = spkpd.hocdm(text);
			if (hash.HasValue)
			{
				return ForRsaPss(hash.Value);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters ParseRsa(string text)
		{
			var hash = spkpd.hocdm(text);
			if (hash.HasValue)
			{
				return CreateRsa(hash.Value);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters CreateRsa(spkpd hash)
		{
			return Create(aw.bq(57758), aw.bq(57768), hash, omdqb.jpvci);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters ParseLegacy(string text)
		{
			var hash = spkpd.hocdm(text);
			if (hash.HasValue)
			{
				return ForLegacy(hash.Value);
			}
			return null;
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters Create(string baseName, string baseAlgorithmName, spkpd hash, dsrtk valueEncoder)
		{
			return new KeyAlgorithmParameters(hash, baseName, baseAlgorithmName, valueEncoder);
		}

		/// <summary>
		/// Internal.
		/// </summary>
		private static KeyAlgorithmParameters CreateWithSignatureNames(string baseName, string baseAlgorithmName, string sigName, string sigAlgorithmName, spkpd hash, dsrtk valueEncoder)
		{
			// The object initializer sets the signature names after the constructor has run, and
			// this is the only place they are set.
			return new KeyAlgorithmParameters(hash, baseName, baseAlgorithmName, valueEncoder){SignatureName = sigName, SignatureAlgorithmName = sigAlgorithmName};
		}
	}
}
