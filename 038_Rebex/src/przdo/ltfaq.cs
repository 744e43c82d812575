/*
 * Holds one asymmetric key algorithm object at a time and exposes importing, generating and
 * exporting keys, signing, verifying, encrypting, decrypting and key agreement over it. The held
 * algorithm lives in keyAlgorithm, together with flags saying whether this instance must dispose
 * it and whether only a public key is held. The instance import and generation methods check
 * state, release the current algorithm and then install a new one, mostly obtained from a provider
 * looked up by an algorithm key string. Each operation calls CheckState, then picks its path by
 * testing which interface the held algorithm implements, throwing CryptographicException when none
 * fits. RSA signatures and Diffie-Hellman secrets are passed through mzwzo together with the key's
 * byte length.
 */
using System;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using AlgorithmSupport = Rebex.Security.AlgorithmSupport;
using ISignVerifyMessage = Rebex.Security.Cryptography.Interfaces.ISignVerifyMessage;

namespace przdo;

/// <summary>
/// Disposable because it may own the wrapped algorithm and, on Windows, a key container; after
/// Dispose every method that calls CheckState throws ObjectDisposedException.
/// </summary>
public class ltfaq : IDisposable
{
    /// <summary>
    /// Null means no key is loaded, and CheckState(throwIfNotReady: true) then throws; the size, id
    /// and name properties fall back to 0, -1 and null.
    /// </summary>
    private ehhym keyAlgorithm;

    /// <summary>
    /// Only when true does ReleaseAlgorithm dispose keyAlgorithm; copies from cazgu set it false so
    /// that disposing a copy leaves the shared algorithm usable.
    /// </summary>
    private bool ownsAlgorithm;

    private bool disposed;

    /// <summary>
    /// Set true only by agwce and false by the private-key imports, generation and the internal
    /// constructor; ntwam refuses to export when it is true.
    /// </summary>
    private bool isPublic;

    /// <summary>
    /// Created only by jolah from the key's CspParameters and disposed in ReleaseAlgorithm on
    /// Windows.
    /// </summary>
    private vyfjo keyContainer;

    /// <summary>
    /// Backing field of wickj, read by FindProvider, GetProvider and pdztk when choosing how a new
    /// key instance is created.
    /// </summary>
    private AsymmetricAlgorithmProviderKind providerHint;

    /// <summary>
    /// Registers a resolver with AlgorithmFactory, which GetProvider later consults for every
    /// algorithm key.
    /// </summary>
    public static void dvazb(Func<string, object> factory)
    {
        AlgorithmFactory.RegisterResolver(factory);
    }

    /// <summary>
    /// Shallow copy sharing the same algorithm object without owning it, so the original must stay
    /// undisposed while the copy is in use. The copy does not carry providerHint or keyContainer.
    /// </summary>
    internal ltfaq cazgu()
    {
        CheckState(throwIfNotReady: true);
        return new ltfaq
        {
            keyAlgorithm = keyAlgorithm,
            isPublic = isPublic,
            ownsAlgorithm = false
        };
    }

    /// <summary>
    /// Key size in bits, or 0 when no key is loaded.
    /// </summary>
    public int nkvpg => keyAlgorithm?.KeySize ?? 0;

    /// <summary>
    /// Rounds bits up to whole bytes, e.g. 2048 gives 256 and 521 gives (521 + 7) / 8 = 66.
    /// </summary>
    internal int whxjt()
    {
        return (nkvpg + 7) / 8;
    }

    /// <summary>
    /// Yields -1 cast to the enum when no key is loaded.
    /// </summary>
    public AsymmetricKeyAlgorithmId ejwoe => keyAlgorithm?.tdogy ?? (AsymmetricKeyAlgorithmId)(-1);

    internal string qxtac => keyAlgorithm?.plgvy;

    /// <summary>Returns <c>true</c> if the current key is a public key; otherwise <c>false</c>.</summary>
    public bool btsxm => isPublic;

    /// <summary>A hint for the underlying provider on how to create new key instances.</summary>
    internal AsymmetricAlgorithmProviderKind wickj
    {
        get
        {
            return providerHint;
        }
        set
        {
            providerHint = value;
        }
    }

    /// <summary>Gets the <see cref="T:System.Security.Cryptography.CspParameters" /> corresponding to this key instance, or <c>null</c> if none are available.</summary>
    public CspParameters lzyew()
    {
        // Null both when no key is loaded and when the algorithm is not a khwqg.
        return (keyAlgorithm as khwqg)?.frxus();
    }

    public ltfaq()
    {
    }

    /// <summary>
    /// The new instance owns the algorithm and disposes it on release.
    /// </summary>
    internal ltfaq(ehhym algorithm, bool isPublicKey, bool reserved)
    {
        keyAlgorithm = algorithm;
        ownsAlgorithm = true;
        isPublic = isPublicKey;
    }

    [SupportedOSPlatform("windows")]
    internal void jolah(bool enable)
    {
        // An existing container is just switched via qsobk; only an enabling call can create one,
        // and disabling without a container does nothing.
        if (keyContainer != null)
        {
            keyContainer.qsobk(enable);
            return;
        }

        if (!enable)
        {
            return;
        }

        CspParameters cspParameters = lzyew();
        // No container is created when the key has no CspParameters.
        if (cspParameters != null)
        {
            keyContainer = new vyfjo(cspParameters);
        }
    }

    /// <summary>
    /// Disposes the algorithm only if owned and IDisposable, but always clears the reference and
    /// ownership, so the instance counts as empty until a new key is installed.
    /// </summary>
    private void ReleaseAlgorithm()
    {
        if (keyAlgorithm != null && ownsAlgorithm)
        {
            IDisposable disposable = keyAlgorithm as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        ownsAlgorithm = false;
        keyAlgorithm = null;
        // The OperatingSystem.IsWindows guard matches the Windows-only jolah, which is the only
        // place keyContainer is set.
        if (OperatingSystem.IsWindows() && keyContainer != null)
        {
            keyContainer.Dispose();
            keyContainer = null;
        }
    }

    /// <summary>
    /// Repeated calls are harmless; the flag is set after releasing.
    /// </summary>
    public void Dispose()
    {
        if (!disposed)
        {
            ReleaseAlgorithm();
            disposed = true;
        }
    }

    private void CheckState(bool throwIfNotReady)
    {
        // The disposed check comes first, so a disposed instance reports ObjectDisposedException
        // even when empty or when throwIfNotReady is false.
        if (disposed)
        {
            throw new ObjectDisposedException(GetType().Name);
        }

        if (throwIfNotReady && keyAlgorithm == null)
        {
            throw new CryptographicException(bg.ck(1665));
        }
    }

    /// <summary>
    /// Algorithms that are already an ehhym are used directly; others are wrapped by zummr.crqzz,
    /// which also receives takeOwnership. The public flag is taken from the original algorithm via
    /// nlgdm.qlmdz.
    /// </summary>
    public static ltfaq onyyy(AsymmetricAlgorithm algorithm, bool takeOwnership)
    {
        if (algorithm == null)
        {
            throw new ArgumentNullException(bg.ck(7699));
        }

        if (!(algorithm is ehhym wrapped))
        {
            wrapped = zummr.crqzz(algorithm, takeOwnership);
        }

        return new ltfaq
        {
            keyAlgorithm = wrapped,
            ownsAlgorithm = takeOwnership,
            isPublic = nlgdm.qlmdz(algorithm)
        };
    }

    /// <summary>
    /// Turns NotSupportedException from the factory into a CryptographicException whose message
    /// includes the algorithm key and keeps the original as inner exception.
    /// </summary>
    private itggd GetProvider(string algorithmKey)
    {
        try
        {
            return AlgorithmFactory.CreateAlgorithm(algorithmKey, wickj);
        }
        catch (NotSupportedException innerException)
        {
            throw new CryptographicException(bg.ck(1696) + algorithmKey + bg.ck(19108), innerException);
        }
    }

    /// <summary>
    /// Only with hint Any is fxvya.ntues tried first; a null result there, or any other hint, falls
    /// back to GetProvider.
    /// </summary>
    private itggd FindProvider(string algorithmKey)
    {
        itggd provider = null;
        if (wickj == AsymmetricAlgorithmProviderKind.Any)
        {
            provider = fxvya.ntues(algorithmKey);
        }

        if (provider == null)
        {
            provider = GetProvider(algorithmKey);
        }

        return provider;
    }

    /// <summary>
    /// Requires a loaded key; the lookup uses the algorithm name and the optional hash algorithm.
    /// </summary>
    internal ltose rnfye(SignatureHashAlgorithm? hashAlgorithm)
    {
        CheckState(throwIfNotReady: true);
        return jhege.icprz(keyAlgorithm.plgvy, hashAlgorithm);
    }

    /// <summary>Gets the public key of the key pair represented by this instance.</summary>
    public ltojo fkiib()
    {
        // Only algorithms implementing khwqg can export their public key; any other loaded
        // algorithm throws.
        CheckState(throwIfNotReady: true);
        if (keyAlgorithm is khwqg exportable)
        {
            return exportable.ngtvv();
        }

        throw new CryptographicException(bg.ck(7732));
    }

    internal byte[] lfyyc()
    {
        CheckState(throwIfNotReady: true);
        // Algorithms implementing cqjvo supply their raw key bytes; otherwise the encoded form of
        // the exported public key is returned, which throws if the key cannot be exported.
        if (keyAlgorithm is cqjvo rawKey)
        {
            return rawKey.tyofz();
        }

        return fkiib().uhlsp();
    }

    /// <summary>Gets the private key of the key pair represented by this instance.
    /// This property works with public/private key pairs only.</summary>
    public bbaen ntwam()
    {
        CheckState(throwIfNotReady: true);
        // A public-only key is rejected before exportability is checked.
        if (isPublic)
        {
            throw new CryptographicException(bg.ck(1860));
        }

        if (keyAlgorithm is khwqg exportable)
        {
            return exportable.uqanr(includePrivateParameters: true);
        }

        throw new CryptographicException(bg.ck(7732));
    }

    /// <summary>Imports the public key and assigns it to this instance.</summary>
    public void agwce(ltojo publicKey)
    {
        CheckState(throwIfNotReady: false);
        // The old key is released before the new one is looked up, so if FindProvider or fgemb
        // throws the instance is left empty rather than keeping its previous key.
        ReleaseAlgorithm();
        string key = publicKey.cyypg();
        itggd provider = FindProvider(key);
        keyAlgorithm = provider.fgemb(publicKey);
        // Ownership and the public flag are set only after the import succeeded.
        ownsAlgorithm = true;
        isPublic = true;
    }

    /// <summary>Imports the public/private key and assigns it to this instance.</summary>
    public void jzegs(bbaen privateKey)
    {
        CheckState(throwIfNotReady: false);
        // As with agwce, a failing lookup or import leaves the instance empty.
        ReleaseAlgorithm();
        string key = privateKey.bwlee();
        itggd provider = FindProvider(key);
        keyAlgorithm = provider.beycr(privateKey);
        ownsAlgorithm = true;
        isPublic = false;
    }

    /// <summary>Imports the RSA public/private key and assigns it to this instance.</summary>
    public void fxqeb(RSAParameters parameters)
    {
        // Parameters that nlgdm.huays accepts are imported as a key pair through jzegs; all others
        // go to agwce as a public key.
        if (nlgdm.huays(parameters))
        {
            bbaen privateKey = new bbaen(parameters);
            jzegs(privateKey);
            return;
        }

        ltojo publicKey = new ltojo(parameters);
        agwce(publicKey);
    }

    /// <summary>Imports the DSA public/private key and assigns it to this instance.</summary>
    public void milqj(DSAParameters parameters)
    {
        // Same split as fxqeb, with nlgdm.wovub deciding between key pair and public key.
        if (nlgdm.wovub(parameters))
        {
            bbaen privateKey = new bbaen(parameters);
            jzegs(privateKey);
            return;
        }

        ltojo publicKey = new ltojo(parameters);
        agwce(publicKey);
    }

    /// <summary>Imports an ECDH/ECDsa public/private key and assigns it to this instance.</summary>
    public void pdztk(DiffieHellmanParameters parameters)
    {
        CheckState(throwIfNotReady: false);
        ReleaseAlgorithm();
        // When nlgdm.smnlc rejects the parameters, Y is cleared before import.
        if (!nlgdm.smnlc(parameters))
        {
            parameters.Y = null;
        }

        // Created directly through nlgdm.iexhc with the provider hint instead of through
        // FindProvider; the result is always marked as private.
        keyAlgorithm = nlgdm.iexhc(parameters, wickj);
        ownsAlgorithm = true;
        isPublic = false;
    }

    /// <summary>Imports a key of the specified algorithm from its encoded form and assigns it to this instance.</summary>
    /// <param name="algorithm">Algorithm identifier.</param>
    /// <param name="curve">Curve name or OID, or <c>null</c>.</param>
    /// <param name="data">Encoded key.</param>
    /// <param name="format">Format of the encoded key.</param>
    public void xlxwj(AsymmetricKeyAlgorithmId algorithm, string curve, byte[] data, AsymmetricKeyFormat format)
    {
        CheckState(throwIfNotReady: false);
        // Released before the argument checks below, so an unsupported algorithm, format or curve
        // leaves the instance empty.
        ReleaseAlgorithm();
        bbaen privateKey;
        // RSA and DSA accept only RawPrivateKey with no curve; the data is read through a
        // read-only MemoryStream into a bbaen.
        if (algorithm == AsymmetricKeyAlgorithmId.RSA || algorithm == AsymmetricKeyAlgorithmId.DSA)
        {
            if (format != AsymmetricKeyFormat.RawPrivateKey)
            {
                throw new CryptographicException(bg.ck(1894));
            }

            if (curve != null)
            {
                throw new CryptographicException(bg.ck(1807));
            }

            privateKey = new bbaen();
            privateKey.ejjys(new System.IO.MemoryStream(data, writable: false), null);
            jzegs(privateKey);
            return;
        }

        // Other algorithms are dispatched by format: ECPrivateKey only for ECDsa and ECDH,
        // RawPrivateKey only for EdDsa, RawPublicKey for any algorithm, anything else throws via
        // khwxb.sirmd.
        switch (format)
        {
            case AsymmetricKeyFormat.ECPrivateKey:
                if (algorithm != AsymmetricKeyAlgorithmId.ECDsa && algorithm != AsymmetricKeyAlgorithmId.ECDH)
                {
                    throw new CryptographicException(bg.ck(1894));
                }

                privateKey = new bbaen(umufh.ohcqu(data, curve), algorithm);
                jzegs(privateKey);
                return;
            case AsymmetricKeyFormat.RawPrivateKey:
                if (algorithm != AsymmetricKeyAlgorithmId.EdDsa)
                {
                    throw new CryptographicException(bg.ck(1894));
                }

                privateKey = bbaen.kaueo(data);
                jzegs(privateKey);
                return;
            case AsymmetricKeyFormat.RawPublicKey:
                {
                    // The public key is built from an identifier that jhege.lwfmb derives from the
                    // generation-time key string, with key size 0 and the given curve, plus the
                    // raw data.
                    ltojo publicKey = new ltojo(jhege.lwfmb(jhege.dyooa(algorithm, curve, 0, forGeneration: true)), data);
                    agwce(publicKey);
                    return;
                }
            default:
                throw khwxb.sirmd(bg.ck(28865), format, bg.ck(2007));
        }
    }

    public static bool iuydv(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize)
    {
        // True only for AlgorithmSupport.Full; partial support counts as false.
        return zllfz(algorithm, curve, keySize) == AlgorithmSupport.Full;
    }

    internal static AlgorithmSupport zllfz(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize)
    {
        // A null key string means the combination is unknown and yields None.
        string algorithmKey = jhege.dyooa(algorithm, curve, keySize, forGeneration: false);
        // For this particular key, size 0 counts as fully supported, as does any size from 512 to
        // nlgdm.qgolg() inclusive or any size emyjp.grhzo accepts, e.g. 256 is Full only if grhzo
        // accepts it.
        if (algorithmKey == bg.ck(7729))
        {
            if (keySize == 0)
            {
                return AlgorithmSupport.Full;
            }

            if (keySize >= 512 && keySize <= nlgdm.qgolg())
            {
                return AlgorithmSupport.Full;
            }

            if (emyjp.grhzo(keySize))
            {
                return AlgorithmSupport.Full;
            }

            return AlgorithmSupport.None;
        }

        if (algorithmKey != null)
        {
            // Every other known key string defers to AlgorithmFactory.GetSupportLevel.
            return AlgorithmFactory.GetSupportLevel(algorithmKey);
        }

        return AlgorithmSupport.None;
    }

    internal static bool lzeen()
    {
        // The xrpcj and jsxqw checks short-circuit to true; otherwise the factory must report full
        // support for a fixed key string.
        if (xrpcj.kamdl && jsxqw.dhugp())
        {
            return true;
        }

        return AlgorithmFactory.GetSupportLevel(bg.ck(8082)) == AlgorithmSupport.Full;
    }

    /// <summary>Creates a new DSA key pair with the specified key length.</summary>
    /// <param name="keySize">Key length in bits.</param>
    /// <returns>A DSA key loaded with a randomly generated public/private key pair.</returns>
    public static DiffieHellmanParameters qyzrc(int keySize)
    {
        // Uses hint Any, so bahjo may try every route in turn.
        return bahjo(keySize, AsymmetricAlgorithmProviderKind.Any);
    }

    internal static DiffieHellmanParameters bahjo(int keySize, AsymmetricAlgorithmProviderKind hint)
    {
        // Unless CryptoApi or Managed is requested, the emyjp.rkggl generator is tried first and
        // disposed by the using block; when it is unavailable, only the BCrypt hint fails, the
        // rest fall through.
        if (hint != AsymmetricAlgorithmProviderKind.CryptoApi && hint != AsymmetricAlgorithmProviderKind.Managed)
        {
            using (tgrbq generator = emyjp.rkggl(keySize))
            {
                if (generator != null)
                {
                    DiffieHellmanParameters result = generator.wtgih(remainPublic: false);
                    // Parameters returned by every route have Y set to null.
                    result.Y = null;
                    return result;
                }
            }

            if (hint == AsymmetricAlgorithmProviderKind.BCrypt)
            {
                throw new CryptographicException(bg.ck(1995));
            }
        }

        eukln provider;
        // CryptoApi forces febfa and Managed forces the default provider; other hints use febfa
        // only when febfa.uztwe accepts the key size.
        if (hint == AsymmetricAlgorithmProviderKind.CryptoApi)
        {
            provider = new febfa(keySize);
        }
        else if (hint == AsymmetricAlgorithmProviderKind.Managed)
        {
            provider = AlgorithmFactory.GetDefaultProvider();
        }
        else if (febfa.uztwe(keySize))
        {
            provider = new febfa(keySize);
        }
        else
        {
            provider = AlgorithmFactory.GetDefaultProvider();
        }

        try
        {
            provider.aqpym(keySize);
            DiffieHellmanParameters result2 = provider.ysrpq(remainPublic: false);
            result2.Y = null;
            return result2;
        }
        finally
        {
            // The provider is disposed even when generation throws.
            provider.Dispose();
        }
    }

    /// <summary>Creates a new key pair with the specified key length.</summary>
    /// <param name="keySize">Key length in bits.</param>
    internal static DiffieHellmanParameters zyayc(int keySize)
    {
        // A new cache object is created on every call.
        return new DiffieHellmanParametersCache().GetDiffieHellmanParameters(keySize);
    }

    public void ntupq(AsymmetricKeyAlgorithmId algorithm, int keySize)
    {
        // Passes a null curve, so dxdrp fills in the default curve or key size.
        dxdrp(algorithm, null, keySize);
    }

    public void teqfy(AsymmetricKeyAlgorithmId algorithm, string curve)
    {
        // Passes key size 0, which dxdrp replaces with the RSA or DSA default.
        dxdrp(algorithm, curve, 0);
    }

    internal void dxdrp(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize)
    {
        CheckState(throwIfNotReady: false);
        // Released before generation, so a rejected algorithm or a failing provider leaves the
        // instance empty.
        ReleaseAlgorithm();
        switch (algorithm)
        {
            case AsymmetricKeyAlgorithmId.RSA:
                // A size of 0 means default, e.g. RSA 0 becomes 2048 and DSA 0 becomes 1024;
                // non-zero sizes pass unchanged.
                keySize = keySize != 0 ? keySize : 2048;
                break;
            case AsymmetricKeyAlgorithmId.DSA:
                keySize = keySize != 0 ? keySize : 1024;
                break;
            case AsymmetricKeyAlgorithmId.ECDsa:
            case AsymmetricKeyAlgorithmId.ECDH:
                // Missing curves for EC and EdDsa are replaced by fixed defaults; ids not listed
                // here pass through unchanged.
                curve = curve ?? bg.ck(7297);
                break;
            case AsymmetricKeyAlgorithmId.EdDsa:
                curve = curve ?? bg.ck(28978);
                break;
            case AsymmetricKeyAlgorithmId.DiffieHellman:
                throw new CryptographicException(bg.ck(1977));
        }

        string key = jhege.dyooa(algorithm, curve, keySize, forGeneration: true);
        // Uses GetProvider directly, so the fxvya lookup that FindProvider does for hint Any is
        // skipped during generation.
        itggd provider = GetProvider(key);
        try
        {
            keyAlgorithm = provider.fnzri();
        }
        catch (NotSupportedException)
        {
            // A provider that cannot generate this kind of key surfaces as CryptographicException
            // without the inner exception.
            throw new CryptographicException(bg.ck(1120));
        }

        ownsAlgorithm = true;
        isPublic = false;
    }

    /// <summary>Signs the specified hash using <b>CryptoKey</b>.</summary>
    /// <param name="hash">The hash value.</param>
    /// <param name="hashAlgorithm">The hash algorithm used to create the hash value.</param>
    /// <returns>The signature in RSA encoded as PKCS#1 v1.5 (aka PKCS#1 block type 01), DSA encoded as PKCS#11 (aka
    /// R+S), ECDSA encoded as white-paper format (aka R+S), or EdDSA encoded as defined in RFC 8032.</returns>
    public byte[] yuaiq(byte[] hash, SignatureHashAlgorithm hashAlgorithm)
    {
        // The null check precedes CheckState, so a null hash throws ArgumentNullException even on
        // a disposed instance.
        if (hash == null)
        {
            throw new ArgumentNullException(bg.ck(32400));
        }

        CheckState(throwIfNotReady: true);
        if (keyAlgorithm is ydybv signer)
        {
            // Signing parameters are derived from the hash algorithm and the key's algorithm id;
            // only ydybv algorithms can sign a hash.
            rsjjs parameters = rsjjs.vgygu(hashAlgorithm, keyAlgorithm.tdogy);
            byte[] signature = signer.lmrji(hash, parameters);
            return NormalizeSignature(signature);
        }

        throw new CryptographicException(bg.ck(1056));
    }

    internal byte[] czfvx(byte[] hash, SignatureParameters algorithm)
    {
        if (hash == null)
        {
            throw new ArgumentNullException(bg.ck(32400));
        }

        CheckState(throwIfNotReady: true);
        // A null algorithm is allowed; Resolve chooses the output format and signing parameters
        // from the key's id and size.
        SignatureParameters.Resolve(algorithm, keyAlgorithm.tdogy, keyAlgorithm.KeySize, out var format, out var hashAlgorithm, out var parameters);
        if (keyAlgorithm is ydybv signer)
        {
            byte[] signature = signer.lmrji(hash, parameters);
            signature = NormalizeSignature(signature);
            // The signature is normalized before conversion, so the format converter always sees
            // the length-adjusted RSA value.
            return SignatureFormatConverter.ConvertToFormat(keyAlgorithm, signature, format);
        }

        throw new CryptographicException(bg.ck(1056));
    }

    /// <summary>Signs the specified bytes using <b>CryptoKey</b>.</summary>
    /// <param name="data">The bytes to sign.</param>
    /// <returns>The signature in RSA encoded as PKCS#1 v1.5 (aka PKCS#1 block type 01), DSA encoded as PKCS#11 (aka
    /// R+S) or ECDSA encoded as white-paper format (aka R+S).</returns>
    public byte[] dfukf(byte[] data)
    {
        return euekk(data, null);
    }

    /// <summary>Signs the specified bytes using <b>CryptoKey</b>.</summary>
    /// <param name="data">The bytes to sign.</param>
    /// <param name="algorithm">Signature algorithm definition or null for the default: RSA PKCS#1 v1.5 for RSA, DSA PKCS#11 for DSA, ECDSA white-paper for ECDSA, EdDSA from RFC 8032 for EdDSA.</param>
    /// <returns>The signature in RSA encoded as PKCS#1 v1.5 (aka PKCS#1 block type 01), DSA encoded as PKCS#11 (aka
    /// R+S), ECDSA encoded with white-paper format (aka R+S), or EdDSA encoded as defined in RFC 8032.</returns>
    public byte[] euekk(byte[] data, SignatureParameters algorithm)
    {
        if (data == null)
        {
            throw new ArgumentNullException(bg.ck(32387));
        }

        CheckState(throwIfNotReady: true);
        SignatureParameters.Resolve(algorithm, keyAlgorithm.tdogy, keyAlgorithm.KeySize, out var format, out var hashAlgorithm, out var parameters);
        // When the padding is hgueb.krpni and the algorithm can sign whole messages, the data goes
        // in unhashed and the result skips NormalizeSignature.
        if (parameters.Padding == hgueb.krpni && keyAlgorithm is ISignVerifyMessage dataSigner)
        {
            byte[] signature = dataSigner.SignMessage(data, hashAlgorithm);
            return SignatureFormatConverter.ConvertToFormat(keyAlgorithm, signature, format);
        }

        if (keyAlgorithm is ydybv hashSigner)
        {
            // Otherwise the data is hashed with the resolved hash algorithm and signed as a hash,
            // like czfvx.
            byte[] hash = kudfu.avtsp(hashAlgorithm, data);
            byte[] signature = hashSigner.lmrji(hash, parameters);
            signature = NormalizeSignature(signature);
            return SignatureFormatConverter.ConvertToFormat(keyAlgorithm, signature, format);
        }

        throw new CryptographicException(bg.ck(1270));
    }

    /// <summary>Verifies the specified signature using this CryptoKey instance.</summary>
    /// <param name="hash">The hash value.</param>
    /// <param name="hashAlgorithm">The hash algorithm that was used to create the hash value.</param>
    /// <param name="signature">The signature in RSA encoded as PKCS#1 v1.5 (aka PKCS#1 block type 01), DSA encoded as PKCS#11 (aka
    /// R+S), ECDSA encoded as white-paper format (aka R+S), or EdDSA encoded as defined in RFC 8032.</param>
    /// <returns><b>True</b> if the signature is valid; otherwise, <b>false</b>.</returns>
    public bool rvbax(byte[] hash, SignatureHashAlgorithm hashAlgorithm, byte[] signature)
    {
        if (hash == null)
        {
            throw new ArgumentNullException(bg.ck(32400));
        }

        if (signature == null)
        {
            throw new ArgumentNullException(bg.ck(32405));
        }

        CheckState(throwIfNotReady: true);
        if (keyAlgorithm is ydybv verifier)
        {
            rsjjs parameters = rsjjs.vgygu(hashAlgorithm, keyAlgorithm.tdogy);
            // The incoming signature is normalized to the key's byte length before verification,
            // matching what signing produces.
            signature = NormalizeSignature(signature);
            return verifier.fhldt(hash, signature, parameters);
        }

        throw new CryptographicException(bg.ck(1163));
    }

    private byte[] NormalizeSignature(byte[] signature)
    {
        // Only RSA signatures are passed to mzwzo.uzdlr with the modulus length in bytes, e.g. 256
        // for a 2048-bit key; other algorithms pass through unchanged.
        if (ejwoe == AsymmetricKeyAlgorithmId.RSA)
        {
            int value = whxjt();
            signature = mzwzo.uzdlr(signature, value);
        }

        return signature;
    }

    internal bool ilzhb(byte[] hash, byte[] signature, SignatureParameters algorithm)
    {
        if (hash == null)
        {
            throw new ArgumentNullException(bg.ck(32400));
        }

        if (signature == null)
        {
            throw new ArgumentNullException(bg.ck(32405));
        }

        CheckState(throwIfNotReady: true);
        SignatureParameters.Resolve(algorithm, keyAlgorithm.tdogy, keyAlgorithm.KeySize, out var format, out var hashAlgorithm, out var parameters);
        if (keyAlgorithm is ydybv verifier)
        {
            // Reverses czfvx: the signature is first converted from its format, then normalized,
            // then checked.
            signature = SignatureFormatConverter.ConvertFromFormat(keyAlgorithm, signature, format);
            signature = NormalizeSignature(signature);
            return verifier.fhldt(hash, signature, parameters);
        }

        throw new CryptographicException(bg.ck(1352));
    }

    public bool pvqii(byte[] data, byte[] signature)
    {
        return ucjzr(data, signature, null);
    }

    public bool ucjzr(byte[] data, byte[] signature, SignatureParameters algorithm)
    {
        if (data == null)
        {
            throw new ArgumentNullException(bg.ck(32387));
        }

        if (signature == null)
        {
            throw new ArgumentNullException(bg.ck(32405));
        }

        CheckState(throwIfNotReady: true);
        SignatureParameters.Resolve(algorithm, keyAlgorithm.tdogy, keyAlgorithm.KeySize, out var format, out var hashAlgorithm, out var parameters);
        // Mirrors euekk: the message path converts the format but does not normalize; the hash
        // path converts, normalizes, hashes the data and verifies.
        if (parameters.Padding == hgueb.krpni && keyAlgorithm is ISignVerifyMessage dataVerifier)
        {
            signature = SignatureFormatConverter.ConvertFromFormat(keyAlgorithm, signature, format);
            return dataVerifier.VerifyMessage(data, hashAlgorithm, signature);
        }

        if (keyAlgorithm is ydybv hashVerifier)
        {
            signature = SignatureFormatConverter.ConvertFromFormat(keyAlgorithm, signature, format);
            signature = NormalizeSignature(signature);
            byte[] hash = kudfu.avtsp(hashAlgorithm, data);
            return hashVerifier.fhldt(hash, signature, parameters);
        }

        throw new CryptographicException(bg.ck(1352));
    }

    public byte[] vflgs(byte[] input)
    {
        return grahg(input, null);
    }

    public byte[] grahg(byte[] input, uqxql algorithm)
    {
        if (input == null)
        {
            throw new ArgumentNullException(bg.ck(31870));
        }

        CheckState(throwIfNotReady: true);
        // The input length is passed so the resolved parameters can depend on it; only srfxg
        // algorithms can encrypt.
        uqxql.dymex(algorithm, keyAlgorithm.tdogy, keyAlgorithm.KeySize, input.Length, out var parameters);
        if (keyAlgorithm is srfxg cipher)
        {
            return cipher.svxef(input, parameters);
        }

        throw new CryptographicException(bg.ck(1292));
    }

    public byte[] apnyb(byte[] input)
    {
        return gbntp(input, null);
    }

    public byte[] gbntp(byte[] input, uqxql algorithm)
    {
        if (input == null)
        {
            throw new ArgumentNullException(bg.ck(31870));
        }

        CheckState(throwIfNotReady: true);
        // Decryption resolves parameters without an input length.
        uqxql.dymex(algorithm, keyAlgorithm.tdogy, keyAlgorithm.KeySize, null, out var parameters);
        if (keyAlgorithm is srfxg cipher)
        {
            if (keyAlgorithm.tdogy == AsymmetricKeyAlgorithmId.RSA)
            {
                // RSA input shorter than the modulus is left-padded with zeros, e.g. a 255-byte
                // input for a 2048-bit key is copied to offset 1 of a 256-byte array; longer input
                // passes unchanged.
                int modulusLength = (keyAlgorithm.KeySize + 7) / 8;
                if (modulusLength > input.Length)
                {
                    byte[] padded = new byte[modulusLength];
                    input.CopyTo(padded, modulusLength - input.Length);
                    input = padded;
                }
            }

            return cipher.hlykq(input, parameters);
        }

        throw new CryptographicException(bg.ck(1500));
    }

    /// <summary>
    /// Returns null when the algorithm is not an iwgxc or when kndil yields null.
    /// </summary>
    internal byte[] xpxas(byte[] otherPublicKey)
    {
        CheckState(throwIfNotReady: true);
        byte[] secret = null;
        if (keyAlgorithm is iwgxc agreement)
        {
            secret = agreement.kndil(otherPublicKey);
        }

        // For ECDH the secret goes to mzwzo.ulqia with the key's byte length as both bounds, e.g.
        // 32 for a 256-bit key; errors are raised as CryptographicException.
        if (secret != null && ejwoe == AsymmetricKeyAlgorithmId.ECDH)
        {
            int keyLength = whxjt();
            secret = mzwzo.ulqia(secret, keyLength, keyLength, message => new CryptographicException(message));
        }

        return secret;
    }

    internal byte[] nttnk(byte[] otherPublicKey)
    {
        // Same as xpxas, but a null secret throws instead of being returned.
        byte[] secret = xpxas(otherPublicKey);
        if (secret == null)
        {
            throw new CryptographicException(bg.ck(1516));
        }

        return secret;
    }

    public KeyMaterialDeriver ahugt(byte[] otherPublicKey)
    {
        CheckState(throwIfNotReady: true);
        // qfgcc algorithms build their own deriver; all others go through the raw secret.
        if (keyAlgorithm is qfgcc agreement)
        {
            return agreement.tofbg(otherPublicKey);
        }

        byte[] secret = xpxas(otherPublicKey);
        if (secret == null)
        {
            throw new CryptographicException(bg.ck(1450));
        }

        // Diffie-Hellman secrets are passed to mzwzo.uzdlr with the key's byte length before
        // derivation.
        if (ejwoe == AsymmetricKeyAlgorithmId.DiffieHellman)
        {
            int value = whxjt();
            secret = mzwzo.uzdlr(secret, value);
        }

        // The hash for derivation is chosen from the algorithm name, which is null only when no
        // key is loaded.
        HashingAlgorithmId hashAlgorithm = jhege.pkpzz(qxtac);
        return new sjyza(secret, hashAlgorithm);
    }
}
