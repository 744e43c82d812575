/*
 * Wraps a certificate's public key algorithm and an optional private key so that one object can
 * encrypt, decrypt, sign, verify and export keys, sending an operation to a lazily built fallback
 * provider when the primary object does not accept the given parameters. Fallbacks are looked for
 * only when the algorithm id is the enum's zero value. They are built by exporting the key as
 * PublicKeyInfo or PrivateKeyInfo and importing it through a factory, then cached in four fields
 * and disposed together with the wrapped keys. cpgiz holds a name, a flag and a kind and packs
 * them into a bit mask. vuwwv exposes a Windows ML-DSA key and takes its name and key size from
 * the provider's parameter set.
 */
using System;
using System.Runtime.Versioning;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

/// <summary>
/// The public key algorithm is required, while the private key may be null; every private-key
/// operation checks for it through EnsurePrivateKey before doing anything else.
/// </summary>
internal sealed class pycbz : baojx, dpure, eiyzr, ioebx, IDisposable
{
	private readonly baojx publicKeyAlgorithm;

	private readonly AsymmetricKeyAlgorithmId algorithmId;

	private readonly jzelt privateKey;

	private baojx publicFallback;

	private baojx privateFallback;

	private baojx legacyPublicFallback;

	private baojx legacyPrivateFallback;

	private bool disposed;

	public pycbz(baojx publicKeyAlgorithm, jzelt privateKey)
	{
		Rebex.Security.Cryptography.CryptoHelper.wprgi("CertificateKeyAlgorithm");
		if (publicKeyAlgorithm == null)
		{
			throw new ArgumentNullException("publicKeyAlgorithm");
		}
		this.publicKeyAlgorithm = publicKeyAlgorithm;
		// The id is read once here, and every fallback lookup compares against this stored value.
		algorithmId = publicKeyAlgorithm.zljzd;
		this.privateKey = privateKey;
	}

	private void EnsurePrivateKey()
	{
		if (privateKey == null)
		{
			throw new System.Security.Cryptography.CryptographicException("Private key not available.");
		}
	}

	public string njayy => publicKeyAlgorithm.njayy;

	public int KeySize => publicKeyAlgorithm.KeySize;

	public AsymmetricKeyAlgorithmId zljzd => algorithmId;

	/// <summary>
	/// Always reports support because fwxhd can send unsupported parameters to a fallback, so
	/// failures only show up when the operation is actually called.
	/// </summary>
	bool eiyzr.amkjd(iphed parameters)
	{
		return true;
	}

	byte[] eiyzr.fwxhd(byte[] data, iphed parameters)
	{
		// The fallback is tried first, then the primary algorithm if it implements eiyzr; if
		// neither is available the call throws.
		eiyzr encryptor = GetPublicEncryptionFallback(parameters);
		if (encryptor == null)
		{
			encryptor = publicKeyAlgorithm as eiyzr;
			if (encryptor == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Not supported for this key algorithm.");
			}
		}
		return encryptor.fwxhd(data, parameters);
	}

	byte[] eiyzr.xakyy(byte[] data, iphed parameters)
	{
		// This check must run before the fallback lookup, which calls privateKey.ddsni and would
		// dereference a null key.
		EnsurePrivateKey();
		eiyzr decryptor = GetPrivateEncryptionFallback(parameters);
		if (decryptor != null)
		{
			return decryptor.xakyy(data, parameters);
		}
		return privateKey.xakyy(data, parameters);
	}

	bool dpure.jbhoq(nyczz parameters)
	{
		return true;
	}

	byte[] dpure.zeojt(byte[] data, nyczz parameters)
	{
		EnsurePrivateKey();
		dpure signer = GetPrivateSignatureFallback(parameters);
		if (signer != null)
		{
			return signer.zeojt(data, parameters);
		}
		return privateKey.zeojt(data, parameters);
	}

	bool dpure.bgflt(byte[] data, byte[] signature, nyczz parameters)
	{
		dpure verifier = GetPublicSignatureFallback(parameters);
		if (verifier == null)
		{
			verifier = publicKeyAlgorithm as dpure;
			if (verifier == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Not supported for this key algorithm.");
			}
		}
		return verifier.bgflt(data, signature, parameters);
	}

	PublicKeyInfo ioebx.flszs()
	{
		ioebx exporter = publicKeyAlgorithm as ioebx;
		if (exporter != null)
		{
			return exporter.flszs();
		}
		throw new System.Security.Cryptography.CryptographicException("Not supported for this key algorithm.");
	}

	PrivateKeyInfo ioebx.ywmwu(bool inflateSize)
	{
		EnsurePrivateKey();
		return privateKey.ywmwu(inflateSize);
	}

	System.Security.Cryptography.CspParameters ioebx.vqhmv()
	{
		EnsurePrivateKey();
		return privateKey.vqhmv();
	}

	private eiyzr GetPrivateEncryptionFallback(iphed parameters)
	{
		if (algorithmId != 0)
		{
			return null;
		}
		// If the private key itself accepts these parameters, no fallback is used and the caller
		// falls through to privateKey.
		if (privateKey.ddsni(parameters, true))
		{
			return null;
		}
		return GetPrivateFallback(parameters) as eiyzr;
	}

	private dpure GetPrivateSignatureFallback(nyczz parameters)
	{
		if (algorithmId != 0)
		{
			return null;
		}
		if (privateKey.szvwu(parameters, true))
		{
			return null;
		}
		// MD5SHA1 goes only to the legacy provider and only when cldbd is kgjdd.dbwmq. In any
		// other case it returns null, so the private key is used directly.
		if (parameters.teiey == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
		{
			if (parameters.cldbd != kgjdd.dbwmq)
			{
				return null;
			}
			return GetLegacyPrivateFallback() as dpure;
		}
		return GetPrivateFallback(parameters) as dpure;
	}

	private static baojx CreateFromPrivateKey(jzelt key, Func<string, ftvun> factory, string providerKind)
	{
		PrivateKeyInfo privateKeyInfo = null;
		try
		{
			// The inflateSize argument is the inverse of CryptoHelper.tjlkd.
			bool inflateSize = !Rebex.Security.Cryptography.CryptoHelper.tjlkd;
			privateKeyInfo = key.ywmwu(inflateSize);
		}
		catch (Exception innerException)
		{
			// An export failure is wrapped so that the message names the provider kind, and the
			// original exception is kept as the inner exception.
			throw new System.Security.Cryptography.CryptographicException("Unable to transfer private key to a " + providerKind + " provider.", innerException);
		}
		string text = privateKeyInfo.zfzju();
		ftvun val = factory(text);
		// A null factory result means no fallback exists, and callers then use the primary key.
		if (val == null)
		{
			return null;
		}
		return val.cxtva(privateKeyInfo);
	}

	private baojx GetPrivateFallback(ohupm parameters)
	{
		baojx obj = privateFallback;
		// When xmpkb is set, the cached fallback must be an RSAManaged instance. Under FIPS-only
		// mode no fallback is returned.
		if (parameters.xmpkb)
		{
			if (Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly)
			{
				return null;
			}
			if (!(obj is Rebex.Security.Cryptography.RSAManaged))
			{
				// Any other cached fallback is replaced. For example, a crgow-built fallback is
				// disposed when an xmpkb call arrives, and a later call without xmpkb keeps
				// reusing the RSAManaged one because obj is no longer null.
				obj = CreateFromPrivateKey(privateKey, (string name) => Rebex.Security.Cryptography.RSAManaged.xcocs(name), "managed");
				IDisposable obj2 = privateFallback as IDisposable;
				if (obj2 != null)
				{
					obj2.Dispose();
				}
				privateFallback = obj;
			}
		}
		else if (obj == null)
		{
			// Built at most once while it succeeds. If the factory returns null, the field stays
			// null and creation is tried again on the next call.
			obj = CreateFromPrivateKey(privateKey, (string name) => crgow.mmmyb(name), "more capable");
			privateFallback = obj;
		}
		return obj;
	}

	private baojx GetLegacyPrivateFallback()
	{
		baojx algorithm = legacyPrivateFallback;
		if (algorithm == null)
		{
			algorithm = CreateFromPrivateKey(privateKey, (string name) => crgow.zbksq(name), "legacy");
			legacyPrivateFallback = algorithm;
		}
		return algorithm;
	}

	private dpure GetPublicSignatureFallback(nyczz parameters)
	{
		if (algorithmId != 0)
		{
			return null;
		}
		dpure verifier = publicKeyAlgorithm as dpure;
		// Returns no fallback when the primary algorithm already accepts the parameters, so the
		// fallback is used only for parameters the primary one rejects.
		if (verifier != null && verifier.jbhoq(parameters))
		{
			return null;
		}
		if (parameters.teiey == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
		{
			if (parameters.cldbd != kgjdd.dbwmq)
			{
				return null;
			}
			return GetLegacyPublicFallback() as dpure;
		}
		return GetPublicFallback(parameters) as dpure;
	}

	private eiyzr GetPublicEncryptionFallback(iphed parameters)
	{
		if (algorithmId != 0)
		{
			return null;
		}
		eiyzr encryptor = publicKeyAlgorithm as eiyzr;
		if (encryptor != null && encryptor.amkjd(parameters))
		{
			return null;
		}
		// Only padding kind niqpy.udgre is sent to a public fallback; other kinds go to the
		// primary algorithm or fail there.
		if (parameters.aqxsl != niqpy.udgre)
		{
			return null;
		}
		return GetPublicFallback(parameters) as eiyzr;
	}

	private static baojx CreateFromPublicKey(baojx algorithm, Func<string, ftvun> factory, string providerKind)
	{
		PublicKeyInfo publicKeyInfo = null;
		Exception innerException = null;
		try
		{
			if (algorithm is ioebx exporter)
			{
				publicKeyInfo = exporter.flszs();
			}
		}
		catch (Exception ex)
		{
			innerException = ex;
		}
		// publicKeyInfo is also null when the algorithm does not implement ioebx, and then the
		// exception carries no inner exception.
		if (publicKeyInfo == null)
		{
			throw new System.Security.Cryptography.CryptographicException("Unable to transfer public key to a " + providerKind + " provider.", innerException);
		}
		string text = publicKeyInfo.kcitd();
		ftvun val = factory(text);
		if (val == null)
		{
			return null;
		}
		return val.gzrhz(publicKeyInfo);
	}

	private baojx GetPublicFallback(ohupm parameters)
	{
		baojx algorithm = publicFallback;
		if (parameters.xmpkb)
		{
			if (Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly)
			{
				return null;
			}
			if (!(algorithm is Rebex.Security.Cryptography.RSAManaged))
			{
				algorithm = CreateFromPublicKey(publicKeyAlgorithm, (string name) => Rebex.Security.Cryptography.RSAManaged.xcocs(name), "managed");
				IDisposable obj = publicFallback as IDisposable;
				if (obj != null)
				{
					obj.Dispose();
				}
				publicFallback = algorithm;
			}
		}
		else if (algorithm == null)
		{
			algorithm = CreateFromPublicKey(publicKeyAlgorithm, (string name) => crgow.mmmyb(name), "more capable");
			publicFallback = algorithm;
		}
		return algorithm;
	}

	private baojx GetLegacyPublicFallback()
	{
		baojx algorithm = legacyPublicFallback;
		if (algorithm == null)
		{
			algorithm = CreateFromPublicKey(publicKeyAlgorithm, (string name) => crgow.zbksq(name), "legacy");
			legacyPublicFallback = algorithm;
		}
		return algorithm;
	}

	public void Dispose()
	{
		if (!disposed)
		{
			// The flag makes repeated Dispose calls do nothing. The wrapped keys and every cached
			// fallback are each passed to dbbgl.weqim once.
			disposed = true;
			dbbgl.weqim(privateKey);
			dbbgl.weqim(publicKeyAlgorithm);
			dbbgl.weqim(privateFallback);
			dbbgl.weqim(publicFallback);
			dbbgl.weqim(legacyPrivateFallback);
			dbbgl.weqim(legacyPublicFallback);
		}
	}
}

/// <summary>
/// Immutable after construction because the setters are private.
/// </summary>
internal class cpgiz
{
	private string name;

	private bool option;

	private xfvpw kind;

	/// <summary>
	/// With no name given, a new GUID string is used, so each instance gets a distinct name.
	/// </summary>
	public cpgiz()
		: this(Guid.NewGuid().ToString())
	{
	}

	public cpgiz(string name)
		: this(name, option: false, xfvpw.ldmwt)
	{
	}

	public cpgiz(string name, xfvpw kind)
		: this(name, option: false, kind)
	{
	}

	public cpgiz(string name, bool option, xfvpw kind)
	{
		cadni = name;
		yzwla = option;
		ivimy = kind;
	}

	public string cadni
	{
		get
		{
			return name;
		}
		private set
		{
			name = value;
		}
	}

	public bool yzwla
	{
		get
		{
			return option;
		}
		private set
		{
			option = value;
		}
	}

	public xfvpw ivimy
	{
		get
		{
			return kind;
		}
		private set
		{
			kind = value;
		}
	}

	public bool nxaya => ivimy == xfvpw.ahbwh;

	/// <summary>
	/// Builds the mask by OR-ing bits: yzwla adds 0x200 and kind ahbwh adds 0x20. For example,
	/// yzwla true with kind ahbwh gives 0x220, and the defaults give 0.
	/// </summary>
	public uint iwquz()
	{
		uint num = 0u;
		num = (yzwla ? (num | 0x200) : num);
		num = ((ivimy == xfvpw.ahbwh) ? (num | 0x20) : num);
		return num;
	}
}

// Internal class that implements all functionality for a single type of ML-DSA key.
[SupportedOSPlatform("windows")]
internal class vuwwv : lhftu, baojx, ioebx, bjzmz
{
	private readonly string parameterSetName;

	private readonly string algorithmName;

	private readonly int keySize;

	public vuwwv(nint keyHandle, nint providerHandle, Func<System.Security.Cryptography.CspParameters> getParameters, bool flag)
		: base(AsymmetricKeyAlgorithmId.MLDsa, keyHandle, providerHandle, getParameters, flag)
	{
		// The parameter set is read from the key's "ParameterSetName" property and appended to
		// "mldsa" to form the algorithm name used for key size lookup and export.
		parameterSetName = wioju("ParameterSetName");
		algorithmName = "mldsa" + parameterSetName;
		keySize = kdldx.eeexs(algorithmName);
		// A zero size from kdldx.eeexs marks a parameter set that is not recognized, so
		// construction fails instead of producing a key without a size.
		if (keySize == 0)
		{
			throw new System.Security.Cryptography.CryptographicException("Unsupported parameter set.");
		}
	}

	public string njayy => algorithmName;

	public int KeySize => keySize;

	// Exports the public key as X.509 SubjectPublicKeyInfo for ML-DSA.
	public override PublicKeyInfo flszs()
	{
		tnvml();
		byte[] blob = cfbea(true, "PQDSAPUBLICBLOB", null, 2048);
		byte[] key = fptnd.qyqlj(1263555396, parameterSetName, blob);
		return new PublicKeyInfo(AlgorithmIdentifier.hsiuq(algorithmName), key);
	}

	public byte[] ropjj(byte[] data, nyczz parameters)
	{
		return efmjc(data, parameters);
	}

	/// <summary>
	/// The base signing entry point is not supported for this key, and signing goes through ropjj
	/// instead.
	/// </summary>
	public override byte[] zeojt(byte[] data, nyczz parameters)
	{
		throw new System.NotSupportedException();
	}

	/// <summary>
	/// Verification is passed straight to the base wthbu with the same arguments.
	/// </summary>
	public bool veurs(byte[] data, byte[] signature, nyczz parameters)
	{
		return wthbu(data, signature, parameters);
	}
}
