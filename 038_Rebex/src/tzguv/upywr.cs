/*
 * Maps string algorithm names to cached upywr descriptors for CNG asymmetric algorithms. Each
 * descriptor holds a name record, key info, a set of capability flags and a factory that makes
 * lqrap instances. metpg is the entry point: it checks the shared cache, then picks a builder by
 * name prefix, and that builder validates the name, builds the descriptor and adds it to the
 * concurrent cache. When tmqlb.kdkso is false no cache is created and every lookup returns null.
 * Each descriptor creates its native llxxx lazily on first read of ztjrq, and iuxsp disposes those
 * of all cached entries before it replaces the cache.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Cng;

namespace tzguv;

#nullable disable

internal sealed class upywr {
	/// <summary>
	/// Shared by all threads and keyed by the exact name passed to metpg. Only iuxsp creates it, so
	/// it stays null when tmqlb.kdkso is false, which metpg and idzdt check before touching it.
	/// </summary>
	private static ConcurrentDictionary<string, upywr> cache;

	/// <summary>
	/// Called by xxtdd with this descriptor as argument; the builders below set it to one of the
	/// dogsd methods.
	/// </summary>
	private readonly Func<upywr, lqrap> algorithmFactory;

	/// <summary>
	/// ExecutionAndPublication makes CreateAlgorithm run once even when several threads read ztjrq
	/// at the same time.
	/// </summary>
	private readonly Lazy<llxxx> lazyAlgorithm;

	private bool signatureSupported;

	private bool keyDerivationSupported;

	private bool encryptionSupported;

	private bool keyEncapsulationSupported;

	private iychk complexNameInfo;

	private sygnz keyInfoValue;

	/// <summary>
	/// Runs before the type is first used, so when tmqlb.kdkso is true the cache already exists
	/// before metpg can reach it.
	/// </summary>
	static upywr () {
		jvhhq();
	}

	/// <summary>
	/// Every argument is required. Each capability flag becomes its own bool; for example
	/// DigitalSignature | EncryptDecrypt, as used for RSA, sets bsros and kopuf and leaves wshln
	/// and whetb false.
	/// </summary>
	public upywr (iychk complexName, sygnz keyInfo, Func<upywr, lqrap> algFactory, BCryptAlgorithmCapability bCryptAlgorithmCapability) {
		if (complexName == null) {
			throw new ArgumentNullException("complexName");
		}

		if (keyInfo == null) {
			throw new ArgumentNullException("keyInfo");
		}

		if (algFactory == null) {
			throw new ArgumentNullException("algFactory");
		}

		// Rejecting None means every descriptor has at least one of the four capabilities.
		if (bCryptAlgorithmCapability == BCryptAlgorithmCapability.None) {
			throw new ArgumentException("bCryptAlgorithmCapability");
		}

		rwzgq = complexName;
		zlpci = keyInfo;
		algorithmFactory = algFactory;
		bsros = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.DigitalSignature) != 0;
		wshln = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.DeriveKey) != 0;
		kopuf = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.EncryptDecrypt) != 0;
		whetb = (bCryptAlgorithmCapability & BCryptAlgorithmCapability.KeyEncapsulation) != 0;
		// Only the creation delegate is stored here; no llxxx exists until ztjrq is first read.
		lazyAlgorithm = new Lazy<llxxx>(CreateAlgorithm, LazyThreadSafetyMode.ExecutionAndPublication);
	}

	public bool bsros {
		get {
			return signatureSupported;
		}
		private set {
			signatureSupported = value;
		}
	}

	/// <summary>
	/// Unlike bsros and whetb, this property and kopuf have public setters, so callers can change
	/// them after construction.
	/// </summary>
	public bool wshln {
		get {
			return keyDerivationSupported;
		}
		set {
			keyDerivationSupported = value;
		}
	}

	public bool kopuf {
		get {
			return encryptionSupported;
		}
		set {
			encryptionSupported = value;
		}
	}

	public bool whetb {
		get {
			return keyEncapsulationSupported;
		}
		private set {
			keyEncapsulationSupported = value;
		}
	}

	/// <summary>
	/// The first read calls CreateAlgorithm, and every later read returns that same instance.
	/// </summary>
	public llxxx ztjrq => lazyAlgorithm.Value;

	public iychk rwzgq {
		get {
			return complexNameInfo;
		}
		private set {
			complexNameInfo = value;
		}
	}

	public sygnz zlpci {
		get {
			return keyInfoValue;
		}
		private set {
			keyInfoValue = value;
		}
	}

	/// <summary>
	/// Both values come from the name record passed to the constructor.
	/// </summary>
	public BCryptAlgorithmName kysuy => rwzgq.qhdse;

	public AsymmetricKeyAlgorithmId yyqyb => rwzgq.mpuyq;

	/// <summary>
	/// Resets the cache only when tmqlb.kdkso is true; otherwise it does nothing.
	/// </summary>
	public static void jvhhq () {
		if (!tmqlb.kdkso) {
			return;
		}

		iuxsp();
	}

	/// <summary>
	/// Returns null for a name it does not recognise, and returns null without touching the cache
	/// when tmqlb.kdkso is false. A cache hit returns the stored descriptor. Otherwise the prefix
	/// picks a builder, tested in this order; for example "mlkem768" fails the ecdh-, ecdsa-, mldsa
	/// and dh tests and goes to GetMLKem. Only the two EC builders use ignoreCapability.
	/// </summary>
	public static upywr metpg (string complexName, bool ignoreCapability = false) {
		if (complexName == null) {
			throw new ArgumentNullException("complexName");
		}

		if (!tmqlb.kdkso) {
			return null;
		}

		// A null result means either that no entry exists or that a null was stored, and both
		// cases fall through to the builders.
		upywr returnValue = GetCached(complexName);
		if (returnValue != null) {
			return returnValue;
		}

		if (complexName.StartsWith("ecdh-", StringComparison.Ordinal)) {
			return GetEcdh(complexName, ignoreCapability);
		}

		if (complexName.StartsWith("ecdsa-", StringComparison.Ordinal)) {
			return GetEcdsa(complexName, ignoreCapability);
		}

		if (complexName.StartsWith("mldsa", StringComparison.Ordinal)) {
			return GetMLDsa(complexName);
		}

		if (complexName.StartsWith("dh", StringComparison.Ordinal)) {
			return GetDh(complexName);
		}

		if (complexName.StartsWith("mlkem", StringComparison.Ordinal)) {
			return GetMLKem(complexName);
		}

		if (complexName.StartsWith("rsa", StringComparison.Ordinal)) {
			return GetRsa(complexName);
		}

		if (complexName.StartsWith("dsa", StringComparison.Ordinal)) {
			return GetDsa(complexName);
		}

		return null;
	}

	/// <summary>
	/// Traits for which zfsra() returns true are rejected. Other traits are turned into a name by
	/// rhrql and resolved through metpg, with ignoreCapability left false.
	/// </summary>
	public static upywr idzdt (rvgcu bCryptAlgorithmTraits) {
		if (bCryptAlgorithmTraits == null) {
			throw new ArgumentNullException("bCryptAlgorithmTraits");
		}

		if (bCryptAlgorithmTraits.zfsra()) {
			throw new ArgumentException("bCryptAlgorithmTraits");
		}

		if (!tmqlb.kdkso) {
			return null;
		}

		return metpg(bCryptAlgorithmTraits.rhrql());
	}

	/// <summary>
	/// Invokes the factory again on every call; with the dogsd factories used in this class, each
	/// call returns a new lqrap wrapping this descriptor.
	/// </summary>
	public lqrap xxtdd () {
		return algorithmFactory(this);
	}

	/// <summary>
	/// Reading ztjrq on a cached descriptor creates its llxxx if it does not exist yet, and then
	/// disposes it. Descriptors already handed out keep returning that disposed instance, because
	/// the Lazy value is not reset. The dictionary is replaced by an empty one, so later lookups
	/// build new descriptors.
	/// </summary>
	public static void iuxsp () {
		if (cache != null) {
			foreach (upywr value in cache.Values) {
				if (value != null) {
					value.ztjrq.Dispose();
				}
			}
		}

		cache = new ConcurrentDictionary<string, upywr>();
	}

	public override string ToString () {
		return ilden.pwzla("KeyInfo: {0}, BCryptAlgorithmName: {1}", zlpci, kysuy);
	}

	/// <summary>
	/// RSA supports both signing and encryption, so it gets two capability flags; the DH and DSA
	/// builders below get one each.
	/// </summary>
	private static upywr CreateRsa (sygnz keyInfo) {
		return new upywr(new iychk("rsa", BCryptAsymmetricAlgorithmTag.None, BCryptAlgorithmName.Rsa, AsymmetricKeyAlgorithmId.RSA), keyInfo, dogsd.clizq, BCryptAlgorithmCapability.DigitalSignature | BCryptAlgorithmCapability.EncryptDecrypt);
	}

	private static upywr CreateDh (sygnz keyInfo) {
		return new upywr(new iychk("dh", BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.Dh, AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, dogsd.tcsfk, BCryptAlgorithmCapability.DeriveKey);
	}

	private static upywr CreateDsa (sygnz keyInfo) {
		return new upywr(new iychk("dsa", BCryptAsymmetricAlgorithmTag.None, BCryptAlgorithmName.Dsa, AsymmetricKeyAlgorithmId.DSA), keyInfo, dogsd.nfqwc, BCryptAlgorithmCapability.DigitalSignature);
	}

	/// <summary>
	/// When sygnz.mdpuc returns null, the RSA, DSA and DH builders return null and cache nothing.
	/// </summary>
	private static sygnz GetKeyInfo (string complexName) {
		return sygnz.mdpuc(complexName);
	}

	private static upywr GetRsa (string complexName) {
		sygnz keyInfo = GetKeyInfo(complexName);
		if (keyInfo == null) {
			return null;
		}

		upywr algorithm = CreateRsa(keyInfo);
		// If another thread added the same name first, GetOrAdd returns that thread's descriptor
		// and drops the one built here.
		return cache.GetOrAdd(complexName, algorithm);
	}

	private static upywr GetDsa (string complexName) {
		sygnz keyInfo = GetKeyInfo(complexName);
		if (keyInfo == null) {
			return null;
		}

		upywr algorithm = CreateDsa(keyInfo);
		return cache.GetOrAdd(complexName, algorithm);
	}

	private static upywr GetDh (string complexName) {
		sygnz keyInfo = GetKeyInfo(complexName);
		if (keyInfo == null) {
			return null;
		}

		upywr algorithm = CreateDh(keyInfo);
		return cache.GetOrAdd(complexName, algorithm);
	}

	/// <summary>
	/// Needs both a known name and a nonzero bit size from uvwul.jmlqa; if either fails, it returns
	/// null and caches nothing.
	/// </summary>
	private static upywr GetMLKem (string complexName) {
		nrbdj<iychk> nameResult = GetMLKemName(complexName);
		if (nameResult.onxcj) {
			return null;
		}

		BCryptAsymmetricAlgorithmKeySize keySize = new BCryptAsymmetricAlgorithmKeySize(uvwul.jmlqa(complexName));
		if (keySize.SizeInBits == 0) {
			return null;
		}

		iychk name = nameResult.gjsdm();
		upywr algorithm = new upywr(name, sygnz.svtnl(name, keySize), dogsd.lxypw, BCryptAlgorithmCapability.KeyEncapsulation);
		return cache.GetOrAdd(complexName, algorithm);
	}

	/// <summary>
	/// The three NIST curves are always accepted. The brainpool, secp256k1 and curve25519 cases
	/// build a candidate. When ignoreCapability is set they return it directly, without caching it;
	/// otherwise they keep it only if the platform check passes.
	/// </summary>
	private static upywr GetEcdsa (string complexName, bool ignoreCapability) {
		nrbdj<iychk> nameResult = GetEcdsaName(complexName);
		if (nameResult.onxcj) {
			return null;
		}

		iychk name = nameResult.gjsdm();
		upywr value = null;
		BCryptAlgorithmCapability bCryptAlgorithmCapability = BCryptAlgorithmCapability.DigitalSignature;
		switch (complexName) {
		case "ecdsa-sha2-nistp256":
			value = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key256), dogsd.gwdak, bCryptAlgorithmCapability);
			break;
		case "ecdsa-sha2-nistp384":
			value = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key384), dogsd.gwdak, bCryptAlgorithmCapability);
			break;
		case "ecdsa-sha2-nistp521":
			value = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key521), dogsd.gwdak, bCryptAlgorithmCapability);
			break;
		case "ecdsa-sha2-brainpoolp256r1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key256), dogsd.gwdak, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdsa-sha2-brainpoolp384r1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key384), dogsd.gwdak, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdsa-sha2-brainpoolp512r1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key512), dogsd.gwdak, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdsa-sha2-secp256k1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key256), dogsd.gwdak, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdsa-sha2-curve25519": {
				// Curve25519 uses Key255 and is gated by its own check rather than by
				// IsGenericCurveSupported.
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key255), dogsd.gwdak, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsCurve25519Supported() ? candidate : null);
				break;
			}
		}

		// value is null when a platform check rejected the curve, and GetOrAdd stores that null.
		// Because GetOrAdd never replaces an existing entry, later calls for this name build a new
		// candidate but still receive the stored null, until iuxsp replaces the cache.
		return cache.GetOrAdd(complexName, value);
	}

	/// <summary>
	/// Same steps as GetMLKem, but with DigitalSignature capability, key info from sygnz.vckmh and
	/// dogsd.pciqo as the factory.
	/// </summary>
	private static upywr GetMLDsa (string complexName) {
		nrbdj<iychk> nameResult = GetMLDsaName(complexName);
		if (nameResult.onxcj) {
			return null;
		}

		BCryptAsymmetricAlgorithmKeySize keySize = new BCryptAsymmetricAlgorithmKeySize(uvwul.jmlqa(complexName));
		if (keySize.SizeInBits == 0) {
			return null;
		}

		iychk name = nameResult.gjsdm();
		upywr algorithm = new upywr(name, sygnz.vckmh(name, keySize), dogsd.pciqo, BCryptAlgorithmCapability.DigitalSignature);
		return cache.GetOrAdd(complexName, algorithm);
	}

	/// <summary>
	/// Mirrors GetEcdsa, using DeriveKey capability and dogsd.mpwwl as the factory; the same
	/// ignoreCapability and caching rules apply, including the stored null on a failed check.
	/// </summary>
	private static upywr GetEcdh (string complexName, bool ignoreCapability) {
		nrbdj<iychk> nameResult = GetEcdhName(complexName);
		if (nameResult.onxcj) {
			return null;
		}

		iychk name = nameResult.gjsdm();
		upywr value = null;
		BCryptAlgorithmCapability bCryptAlgorithmCapability = BCryptAlgorithmCapability.DeriveKey;
		switch (complexName) {
		case "ecdh-sha2-nistp256":
			value = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key256), dogsd.mpwwl, bCryptAlgorithmCapability);
			break;
		case "ecdh-sha2-nistp384":
			value = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key384), dogsd.mpwwl, bCryptAlgorithmCapability);
			break;
		case "ecdh-sha2-nistp521":
			value = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key521), dogsd.mpwwl, bCryptAlgorithmCapability);
			break;
		case "ecdh-sha2-brainpoolp256r1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key256), dogsd.mpwwl, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdh-sha2-brainpoolp384r1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key384), dogsd.mpwwl, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdh-sha2-brainpoolp512r1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key512), dogsd.mpwwl, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdh-sha2-secp256k1": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key256), dogsd.mpwwl, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsGenericCurveSupported() ? candidate : null);
				break;
			}
		case "ecdh-sha2-curve25519": {
				upywr candidate = new upywr(name, sygnz.djzod(name, BCryptAsymmetricAlgorithmKeySize.Key255), dogsd.mpwwl, bCryptAlgorithmCapability);
				if (ignoreCapability) {
					return candidate;
				}

				value = (IsCurve25519Supported() ? candidate : null);
				break;
			}
		}

		return cache.GetOrAdd(complexName, value);
	}

	private static upywr GetCached (string complexName) {
		cache.TryGetValue(complexName, out var value);
		return value;
	}

	/// <summary>
	/// Any name not listed returns pcbgj, which callers detect through onxcj. The NIST curves get
	/// DsaTag and the others get GenericDsaTag.
	/// </summary>
	private static nrbdj<iychk> GetEcdsaName (string complexName) {
		switch (complexName) {
		case "ecdsa-sha2-nistp256":
			return new iychk("ecdsa-sha2-nistp256", BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAlgorithmName.ECDsaP256, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-nistp384":
			return new iychk("ecdsa-sha2-nistp384", BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAlgorithmName.ECDsaP384, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-nistp521":
			return new iychk("ecdsa-sha2-nistp521", BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAlgorithmName.ECDsaP521, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-brainpoolp256r1":
			return new iychk("ecdsa-sha2-brainpoolp256r1", BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.ECDSABrainpoolP256R1, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-brainpoolp384r1":
			return new iychk("ecdsa-sha2-brainpoolp384r1", BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.ECDSABrainpoolP384R1, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-brainpoolp512r1":
			return new iychk("ecdsa-sha2-brainpoolp512r1", BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.ECDSABrainpoolP512R1, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-secp256k1":
			return new iychk("ecdsa-sha2-secp256k1", BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.EcdsaSecP256K1, AsymmetricKeyAlgorithmId.ECDsa);
		case "ecdsa-sha2-curve25519":
			return new iychk("ecdsa-sha2-curve25519", BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.Ecdsa25519, AsymmetricKeyAlgorithmId.ECDsa);
		default:
			return nrbdj<iychk>.pcbgj;
		}
	}

	/// <summary>
	/// Only these three exact names map to a BCrypt name; the name record keeps the caller's string
	/// unchanged.
	/// </summary>
	private static nrbdj<iychk> GetMLDsaName (string complexName) {
		BCryptAlgorithmName bCryptAlgorithmName;
		switch (complexName) {
		case "mldsa44":
			bCryptAlgorithmName = BCryptAlgorithmName.MLDsa44;
			break;
		case "mldsa65":
			bCryptAlgorithmName = BCryptAlgorithmName.MLDsa65;
			break;
		case "mldsa87":
			bCryptAlgorithmName = BCryptAlgorithmName.MLDsa87;
			break;
		default:
			return nrbdj<iychk>.pcbgj;
		}

		return new iychk(complexName, BCryptAsymmetricAlgorithmTag.None, bCryptAlgorithmName, AsymmetricKeyAlgorithmId.MLDsa);
	}

	/// <summary>
	/// The NIST curves use DiffieHellmanTag and the others use GenericECDHTag; names not listed
	/// give pcbgj.
	/// </summary>
	private static nrbdj<iychk> GetEcdhName (string complexName) {
		switch (complexName) {
		case "ecdh-sha2-nistp256":
			return new iychk("ecdh-sha2-nistp256", BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.ECDiffieHellmanP256, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-nistp384":
			return new iychk("ecdh-sha2-nistp384", BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.ECDiffieHellmanP384, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-nistp521":
			return new iychk("ecdh-sha2-nistp521", BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.ECDiffieHellmanP521, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-brainpoolp256r1":
			return new iychk("ecdh-sha2-brainpoolp256r1", BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.ECDHBrainpoolP256R1, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-brainpoolp384r1":
			return new iychk("ecdh-sha2-brainpoolp384r1", BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.ECDHBrainpoolP384R1, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-brainpoolp512r1":
			return new iychk("ecdh-sha2-brainpoolp512r1", BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.ECDHBrainpoolP512R1, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-curve25519":
			return new iychk("ecdh-sha2-curve25519", BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.Ecdh25519, AsymmetricKeyAlgorithmId.ECDH);
		case "ecdh-sha2-secp256k1":
			return new iychk("ecdh-sha2-secp256k1", BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.EcdhSecP256K1, AsymmetricKeyAlgorithmId.ECDH);
		default:
			return nrbdj<iychk>.pcbgj;
		}
	}

	private static nrbdj<iychk> GetMLKemName (string complexName) {
		BCryptAlgorithmName bCryptAlgorithmName;
		switch (complexName) {
		case "mlkem512":
			bCryptAlgorithmName = BCryptAlgorithmName.MLKem512;
			break;
		case "mlkem768":
			bCryptAlgorithmName = BCryptAlgorithmName.MLKem768;
			break;
		case "mlkem1024":
			bCryptAlgorithmName = BCryptAlgorithmName.MLKem1024;
			break;
		default:
			return nrbdj<iychk>.pcbgj;
		}

		return new iychk(complexName, BCryptAsymmetricAlgorithmTag.None, bCryptAlgorithmName, AsymmetricKeyAlgorithmId.MLKem);
	}

	/// <summary>
	/// This check and IsCurve25519Supported both require tmqlb.lcrtd to be false before they ask
	/// srvkb.
	/// </summary>
	private static bool IsGenericCurveSupported () {
		return !tmqlb.lcrtd && srvkb.xhkjc();
	}

	private static bool IsCurve25519Supported () {
		return !tmqlb.lcrtd && srvkb.afjrl();
	}

	/// <summary>
	/// Called only through lazyAlgorithm; it builds the native object from the BCrypt name in the
	/// name record.
	/// </summary>
	private llxxx CreateAlgorithm () {
		return new llxxx(kysuy);
	}
}
