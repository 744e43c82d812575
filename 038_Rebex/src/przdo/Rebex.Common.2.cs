/*
 * Adapts an external algorithm object, reached only through reflection, to the library's key
 * interfaces, and routes RSA operations between primary keys and lazily built fallback keys. elpqy
 * holds one instance plus an xbqqz that caches, per runtime type, the MethodBase handles located
 * by name. Every operation goes through CallMethod and xbqqz.ptwyu, which reject disposed or
 * missing members and turn failures thrown by the member into CryptographicException. The nested
 * Factory creates a fresh elpqy for each key pair, public key or generation request and imports
 * the key material into it. uftva pairs a public-side key with an optional private key and, for
 * RSA parameters those keys cannot handle, builds and caches substitute keys from exported key
 * data through pluggable factories.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using ISignVerifyMessage = Rebex.Security.Cryptography.Interfaces.ISignVerifyMessage;

namespace przdo
{
    /// <summary>
    /// Wraps a single external object; the name passed at construction fixes the key algorithm, the
    /// key size and the hash algorithm whose digest length AdjustHash fits incoming hashes to.
    /// </summary>
    internal class elpqy : ehhym, ydybv, ISignVerifyMessage, iwgxc, khwqg, cqjvo, IDisposable
    {
        private readonly string algorithmName;
        private readonly HashingAlgorithmId hashAlgorithm;
        private readonly int keySize;
        private readonly AsymmetricKeyAlgorithmId keyAlgorithm;
        /// <summary>
        /// Shared per runtime type through xbqqz.hplvx, so wrappers around instances of the same
        /// type reuse one set of resolved members.
        /// </summary>
        private readonly xbqqz methods;
        private readonly object instance;
        /// <summary>
        /// Set once by Dispose; afterwards CallMethod throws ObjectDisposedException for every
        /// reflected call.
        /// </summary>
        private bool disposed;

        public string plgvy => algorithmName;
        public int KeySize => keySize;
        public AsymmetricKeyAlgorithmId tdogy => keyAlgorithm;

        private elpqy(string name, object instance)
        {
            // The instance is validated before the name, so when both are null the instance error
            // is the one reported.
            if (instance == null)
            {
                throw new ArgumentNullException(bg.ck(22852));
            }
            if (name == null)
            {
                throw new ArgumentNullException(bg.ck(63774));
            }
            // jhege.uujgl parses the name and replaces it with its normalized form; only the key
            // algorithm, key size and hash algorithm outputs are kept, and a name it rejects makes
            // construction fail with ArgumentException.
            if (!jhege.uujgl(name, out name, out keyAlgorithm, out var _, out keySize, out var _, out var _, out hashAlgorithm))
            {
                throw new ArgumentException(bg.ck(63752), bg.ck(63774));
            }
            algorithmName = name;
            this.instance = instance;
            // Resolution throws NotSupportedException when the type lacks a required member, so an
            // unsuitable instance is rejected here rather than at first use.
            methods = xbqqz.hplvx(instance.GetType());
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            // The cleanup member is optional and is invoked directly, not through CallMethod, so
            // an exception it throws reaches the caller as TargetInvocationException instead of
            // CryptographicException.
            if (methods.xzfav != null)
            {
                methods.xzfav.Invoke(instance, new object[0]);
            }
        }

        /// <summary>
        /// Single gate for the reflected key operations: disposal is checked first, then a missing
        /// member is reported as NotSupportedException naming methodName, and only then is the
        /// member invoked through ptwyu.
        /// </summary>
        private object CallMethod(MethodBase method, string methodName, params object[] args)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(bg.ck(63780));
            }
            if (method == null)
            {
                throw new NotSupportedException(roihn.ihwnc(bg.ck(63965), methodName));
            }
            return methods.ptwyu(instance, method, args);
        }

        private void ImportPrivateKey(byte[] key)
        {
            CallMethod(methods.uwjpp, bg.ck(63890), key);
        }

        private void ImportRawKey(byte[] key)
        {
            CallMethod(methods.dfgww, bg.ck(63901), key);
        }

        private void ImportPublicKey(byte[] key)
        {
            CallMethod(methods.bcqsb, bg.ck(63882), key);
        }

        /// <summary>
        /// Exports the public key; xbqqz treats this member as required, so it is always resolved.
        /// </summary>
        public byte[] tyofz()
        {
            return (byte[])CallMethod(methods.wktir, bg.ck(63924), new object[0]);
        }

        public byte[] sacfe()
        {
            return (byte[])CallMethod(methods.gbqta, bg.ck(63905), new object[0]);
        }

        /// <summary>
        /// Pairs the key information derived from the algorithm name with the exported public key
        /// bytes.
        /// </summary>
        public ltojo ngtvv()
        {
            ltose keyInfo = jhege.lwfmb(plgvy);
            byte[] publicKey = tyofz();
            return new ltojo(keyInfo, publicKey);
        }

        /// <summary>
        /// Exports the private key and reshapes it by the key information's algorithm name: for one
        /// name the bytes are re-encoded through iwlcz and the public key is included, EC keys
        /// (ECDsa or ECDH) outside one other name are converted by umufh.ulhsc, and all other keys
        /// pass through with a null public key.
        /// </summary>
        public bbaen uqanr(bool option)
        {
            ltose keyInfo = jhege.lwfmb(algorithmName);
            byte[] privateKey = sacfe();
            byte[] publicKey = null;
            string name = keyInfo.ojvdn.coxkm;
            if (name == bg.ck(7317))
            {
                privateKey = new iwlcz(privateKey).nrozr();
                publicKey = tyofz();
            }
            else if (name != bg.ck(28978) && (keyAlgorithm == AsymmetricKeyAlgorithmId.ECDsa || keyAlgorithm == AsymmetricKeyAlgorithmId.ECDH))
            {
                privateKey = umufh.ulhsc(privateKey, plgvy);
            }
            return new bbaen(keyInfo, privateKey, publicKey, keyAlgorithm);
        }

        /// <summary>
        /// No CSP backs a reflected key, so no CspParameters are returned.
        /// </summary>
        public CspParameters frxus()
        {
            return null;
        }

        /// <summary>
        /// Only krpni padding is accepted; uftva uses this answer to decide whether to switch to a
        /// fallback key.
        /// </summary>
        public bool czgvy(rsjjs parameters)
        {
            return parameters.Padding == hgueb.krpni;
        }

        /// <summary>
        /// Signs a precomputed hash: the signing member must exist and the padding must be krpni,
        /// and the hash is length-checked and fitted to the key's digest size before it reaches the
        /// instance.
        /// </summary>
        public byte[] lmrji(byte[] hash, rsjjs parameters)
        {
            if (methods.uwygt == null)
            {
                throw new CryptographicException(bg.ck(1056));
            }
            if (parameters.Padding != hgueb.krpni)
            {
                throw new CryptographicException(bg.ck(12951));
            }
            // jhege.lvamg maps the signature hash algorithm to a HashingAlgorithmId so AdjustHash
            // can check the hash length against it.
            hash = AdjustHash(hash, jhege.lvamg(parameters.HashAlgorithm));
            return (byte[])CallMethod(methods.uwygt, bg.ck(3092), hash);
        }

        /// <summary>
        /// Same preconditions and hash fitting as lmrji, with the instance's verify member deciding
        /// the result.
        /// </summary>
        public bool fhldt(byte[] hash, byte[] signature, rsjjs parameters)
        {
            if (methods.iwanz == null)
            {
                throw new CryptographicException(bg.ck(1163));
            }
            if (parameters.Padding != hgueb.krpni)
            {
                throw new CryptographicException(bg.ck(12951));
            }
            hash = AdjustHash(hash, jhege.lvamg(parameters.HashAlgorithm));
            return (bool)CallMethod(methods.iwanz, bg.ck(4014), hash, signature);
        }

        /// <summary>
        /// Whole-message signing is used only when the instance offers it and the requested
        /// algorithm equals the key's hash algorithm; otherwise the message is hashed locally and
        /// the hash-signing member is used, which throws NotSupportedException through CallMethod
        /// if the instance has none.
        /// </summary>
        public byte[] SignMessage(byte[] message, HashingAlgorithmId algorithm)
        {
            if (methods.rifnb == null)
            {
                return (byte[])CallMethod(methods.uwygt, bg.ck(3092), ComputeHash(message, algorithm));
            }
            if (algorithm == hashAlgorithm)
            {
                return (byte[])CallMethod(methods.rifnb, bg.ck(58963), message);
            }
            return (byte[])CallMethod(methods.uwygt, bg.ck(3092), ComputeHash(message, algorithm));
        }

        /// <summary>
        /// Mirrors SignMessage for verification: whole-message verify only when the hash algorithm
        /// matches the key's own, otherwise hash locally and verify the hash.
        /// </summary>
        public bool VerifyMessage(byte[] message, HashingAlgorithmId algorithm, byte[] signature)
        {
            // Without a whole-message verify member the hash path is taken even when the
            // algorithms match.
            if (methods.trzvr == null)
            {
                return (bool)CallMethod(methods.iwanz, bg.ck(4014), ComputeHash(message, algorithm), signature);
            }
            if (algorithm == hashAlgorithm)
            {
                return (bool)CallMethod(methods.trzvr, bg.ck(58975), message, signature);
            }
            return (bool)CallMethod(methods.iwanz, bg.ck(4014), ComputeHash(message, algorithm), signature);
        }

        /// <summary>
        /// Returns null when the instance has no such member, because CallMethod reports that as
        /// NotSupportedException; a NotSupportedException thrown by the member itself arrives as
        /// CryptographicException from ptwyu, and ObjectDisposedException is not caught either.
        /// </summary>
        public byte[] kndil(byte[] data)
        {
            try
            {
                return (byte[])CallMethod(methods.pubvq, bg.ck(58953), data);
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// The local digest also goes through AdjustHash, so a hash algorithm other than the key's
        /// still yields a digest of the key's size.
        /// </summary>
        private byte[] ComputeHash(byte[] message, HashingAlgorithmId algorithm)
        {
            byte[] hash = kudfu.avtsp(algorithm, message);
            return AdjustHash(hash, algorithm);
        }

        /// <summary>
        /// Sizes come from kudfu.xyodn and a default algorithm means the key's own size; unknown
        /// sizes or hashes shorter than 20 bytes are rejected, and the supplied hash must have
        /// exactly the size of its stated algorithm.
        /// </summary>
        private byte[] AdjustHash(byte[] hash, HashingAlgorithmId algorithm)
        {
            int keyHashSize = kudfu.xyodn(hashAlgorithm).GetValueOrDefault();
            int hashSize = algorithm == default(HashingAlgorithmId)
                ? keyHashSize
                : kudfu.xyodn(algorithm).GetValueOrDefault();
            if (keyHashSize == 0 || hashSize == 0)
            {
                throw new CryptographicException(jhege.bmuni(algorithm) + bg.ck(58896));
            }
            if (hash.Length != hashSize)
            {
                throw new CryptographicException(bg.ck(59001) + jhege.bmuni(algorithm) + bg.ck(22393));
            }
            if (hashSize < 20)
            {
                throw new CryptographicException(jhege.bmuni(algorithm) + bg.ck(58896));
            }
            if (keyHashSize == hashSize)
            {
                return hash;
            }
            // Example: with a 32-byte key digest and a 20-byte hash, a 32-byte array is allocated
            // and the hash is copied at offset 12, leaving 12 leading zero bytes.
            if (keyHashSize > hashSize)
            {
                byte[] paddedResult = new byte[keyHashSize];
                hash.CopyTo(paddedResult, keyHashSize - hashSize);
                return paddedResult;
            }
            // Example: with a 32-byte key digest and a 48-byte hash, only the first 32 bytes are
            // kept.
            byte[] truncatedResult = new byte[keyHashSize];
            Array.Copy(hash, 0, truncatedResult, 0, keyHashSize);
            return truncatedResult;
        }

        /// <summary>
        /// Every key the returned factory produces wraps this same instance object.
        /// </summary>
        internal static itggd qqdqt(string name, object instance)
        {
            return new Factory(name, instance);
        }

        private class Factory : itggd
        {
            private readonly string algorithmName;
            private readonly object instance;

            public Factory(string algorithmName, object instance)
            {
                if (instance == null)
                {
                    throw new ArgumentNullException(bg.ck(58938));
                }
                // The instance's assembly is passed to nlgdm.mjsgy as soon as the factory is
                // created, before any key exists.
                nlgdm.mjsgy(instance.GetType().Assembly);
                this.algorithmName = algorithmName;
                this.instance = instance;
            }

            /// <summary>
            /// Picks the import member by the key information's algorithm name: one name imports
            /// the raw key bytes, another imports the ihtaf part parsed by iwlcz.hakcv, and all
            /// others import the exported private key.
            /// </summary>
            ehhym itggd.beycr(bbaen keyPair)
            {
                elpqy key = new elpqy(algorithmName, instance);
                string name = keyPair.dpbbv.ojvdn.coxkm;
                if (name == bg.ck(28978))
                {
                    key.ImportRawKey(keyPair.qayob());
                }
                else if (name == bg.ck(7317))
                {
                    key.ImportPrivateKey(iwlcz.hakcv(keyPair.izcas()).ihtaf);
                }
                else
                {
                    byte[] privateKey = keyPair.izcas();
                    try
                    {
                        key.ImportPrivateKey(privateKey);
                    }
                    catch (CryptographicException ex)
                    {
                        // ptwyu keeps the member's own exception as InnerException, so a
                        // NullReferenceException here came from the instance's import; when
                        // keyPair.lkwvm() also holds it is replaced by a dedicated message, and
                        // any other failure is rethrown unchanged.
                        if (ex.InnerException is NullReferenceException && keyPair.lkwvm())
                        {
                            throw new CryptographicException(bg.ck(58941));
                        }
                        throw;
                    }
                }
                return key;
            }

            ehhym itggd.fgemb(ltojo publicKey)
            {
                byte[] keyData = publicKey.uhlsp();
                elpqy key = new elpqy(algorithmName, instance);
                key.ImportPublicKey(keyData);
                return key;
            }

            /// <summary>
            /// Creates a wrapper for key generation and calls the public key export once,
            /// discarding the bytes, so a failure of the instance surfaces here.
            /// </summary>
            ehhym itggd.fnzri()
            {
                elpqy key = new elpqy(algorithmName, instance);
                key.tyofz();
                return key;
            }
        }
    }

    /// <summary>
    /// Reflection map for one type: resolves members by name once and records which optional
    /// capabilities exist.
    /// </summary>
    internal class xbqqz
    {
        /// <summary>
        /// Guarded by locking on itself in hplvx; entries are never removed.
        /// </summary>
        private static readonly IDictionary<Type, xbqqz> cache = new Dictionary<Type, xbqqz>();

        public readonly Type vshea;
        public readonly MethodBase cghjb;
        public readonly MethodBase uwjpp;
        public readonly MethodBase dfgww;
        public readonly MethodBase bcqsb;
        public readonly MethodBase gbqta;
        public readonly MethodBase wktir;
        public readonly MethodBase uwygt;
        public readonly MethodBase iwanz;
        public readonly MethodBase rifnb;
        public readonly MethodBase trzvr;
        public readonly MethodBase pubvq;
        public readonly MethodBase xzfav;
        /// <summary>
        /// True only when both the whole-message sign and verify members exist.
        /// </summary>
        public readonly bool xmgpt;
        public readonly bool wmgju;

        public xbqqz([DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicMethods | DynamicallyAccessedMemberTypes.PublicProperties)] Type type)
        {
            vshea = type;
            // The optional getter is kept only when the property's type is exactly string.
            cghjb = FindGetter(type, bg.ck(24808), typeof(string), required: false);
            // Members looked up without required: false throw NotSupportedException when absent,
            // which aborts this constructor and with it elpqy's constructor.
            uwjpp = FindMethod(type, bg.ck(63890));
            dfgww = FindMethod(type, bg.ck(63901), required: false);
            bcqsb = FindMethod(type, bg.ck(63882));
            gbqta = FindMethod(type, bg.ck(63905));
            wktir = FindMethod(type, bg.ck(63924));
            uwygt = FindMethod(type, bg.ck(3092), required: false);
            iwanz = FindMethod(type, bg.ck(4014), required: false);
            rifnb = FindMethod(type, bg.ck(58963), required: false);
            trzvr = FindMethod(type, bg.ck(58975), required: false);
            pubvq = FindMethod(type, bg.ck(58953), required: false);
            xzfav = FindMethod(type, bg.ck(59064), required: false);
            xmgpt = rifnb != null && trzvr != null;
            wmgju = pubvq != null;
        }

        /// <summary>
        /// Lookup and construction both happen under the lock, so each type is resolved at most
        /// once successfully; a type that fails resolution is not cached and is retried on every
        /// request.
        /// </summary>
        public static xbqqz hplvx([DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicMethods | DynamicallyAccessedMemberTypes.PublicProperties)] Type type)
        {
            lock (cache)
            {
                if (cache.TryGetValue(type, out var value))
                {
                    return value;
                }
                return cache[type] = new xbqqz(type);
            }
        }

        private static MethodBase FindMethod([DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicMethods)] Type type, string name, bool required = true)
        {
            // Type.GetMethod(string) searches public methods only and throws
            // AmbiguousMatchException when the name is overloaded.
            MethodInfo method = type.GetMethod(name);
            if (method == null && required)
            {
                throw new NotSupportedException(bg.ck(59040));
            }
            return method;
        }

        private static MethodBase FindGetter([DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)] Type type, string name, Type propertyType, bool required = true)
        {
            PropertyInfo property = type.GetProperty(name);
            // A property of the wrong type is treated like a missing one.
            if (property == null || property.PropertyType != propertyType)
            {
                if (required)
                {
                    throw new NotSupportedException(bg.ck(59040));
                }
                return null;
            }
            return property.GetGetMethod();
        }

        public object ptwyu(object target, MethodBase method, params object[] args)
        {
            try
            {
                // A null target with a ConstructorInfo creates a new object instead of calling an
                // instance member.
                if (target == null && method is ConstructorInfo constructorInfo)
                {
                    return constructorInfo.Invoke(args);
                }

                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                Exception innerException = ex.InnerException;
                if (innerException == null)
                {
                    throw new CryptographicException(bg.ck(59251), ex);
                }
                throw new CryptographicException(innerException.Message, innerException);
            }
        }
    }

    /// <summary>
    /// For non-RSA keys every operation goes straight to the primary keys; only RSA requests can be
    /// redirected to fallbacks.
    /// </summary>
    internal sealed class uftva : ehhym, ydybv, srfxg, khwqg, IDisposable
    {
        private readonly ehhym key;
        /// <summary>
        /// May be null, in which case every private operation fails in EnsurePrivateKey.
        /// </summary>
        private readonly glcld privateKey;
        private readonly AsymmetricKeyAlgorithmId keyAlgorithm;
        /// <summary>
        /// Fallback fields are created on first need, replaced when a non-standard request needs an
        /// hvcsl key, and disposed with the wrapper.
        /// </summary>
        private ehhym publicFallback;
        private ehhym privateFallback;
        private ehhym publicMd5Sha1;
        private ehhym privateMd5Sha1;
        private bool disposed;

        public uftva(ehhym key, glcld privateKey)
        {
            if (key == null)
            {
                throw new ArgumentNullException(bg.ck(59247));
            }
            this.key = key;
            keyAlgorithm = key.tdogy;
            this.privateKey = privateKey;
        }

        private void EnsurePrivateKey()
        {
            if (privateKey == null)
            {
                throw new CryptographicException(bg.ck(61694));
            }
        }

        public string plgvy => key.plgvy;
        public int KeySize => key.KeySize;
        public AsymmetricKeyAlgorithmId tdogy => keyAlgorithm;

        byte[] srfxg.hlykq(byte[] data, RsaEncryptionParameters parameters)
        {
            EnsurePrivateKey();
            // GetSigner returns null when the private key can handle the parameters itself or no
            // fallback exists, and the private key is used then.
            if(GetSigner(parameters) is srfxg signatureProvider){
                return signatureProvider.hlykq(data, parameters);
            }
            return privateKey.hlykq(data, parameters);
        }

        /// <summary>
        /// Always claims support because unsupported parameters are redirected to a fallback inside
        /// the operation itself.
        /// </summary>
        bool srfxg.crzzt(RsaEncryptionParameters parameters)
        {
            return true;
        }

        /// <summary>
        /// Uses the fallback when GetVerifier supplies one, else the primary key if it implements
        /// srfxg; otherwise it fails.
        /// </summary>
        byte[] srfxg.svxef(byte[] data, RsaEncryptionParameters parameters)
        {
            srfxg verifier = GetVerifier(parameters);
            if (verifier == null)
                verifier = key as srfxg;
            if (verifier == null)
                throw new CryptographicException(bg.ck(7732));
            return verifier.svxef(data, parameters);
        }

        bool ydybv.czgvy(rsjjs parameters)
        {
            // Always true for the same reason as crzzt: redirection happens inside fhldt and
            // lmrji.
            return true;
        }

        bool ydybv.fhldt(byte[] hash, byte[] signature, rsjjs parameters)
        {
            ydybv verifier = GetHashVerifier(parameters);
            if (verifier == null)
                verifier = key as ydybv;
            if (verifier == null) {
                throw new CryptographicException(bg.ck(7732));
            }
            return verifier.fhldt(hash, signature, parameters);
        }

        byte[] ydybv.lmrji(byte[] hash, rsjjs parameters)
        {
            EnsurePrivateKey();
            // Same pattern as hlykq: a hash signer from GetHashSigner wins, otherwise the private
            // key signs.
            if(GetHashSigner(parameters) is ydybv encryptor)
                return encryptor.lmrji(hash, parameters);
            return privateKey.lmrji(hash, parameters);
        }

        ltojo khwqg.ngtvv()
        {
            if(!(key is khwqg publicKeyProvider))
                throw new CryptographicException(bg.ck(7732));
            return publicKeyProvider.ngtvv();
        }

        bbaen khwqg.uqanr(bool option)
        {
            EnsurePrivateKey();
            return privateKey.uqanr(option);
        }

        CspParameters khwqg.frxus()
        {
            EnsurePrivateKey();
            return privateKey.frxus();
        }

        /// <summary>
        /// Returns null, meaning use the private key, for non-RSA keys or when the private key
        /// accepts the parameters; otherwise the private fallback if it implements srfxg.
        /// </summary>
        private srfxg GetSigner(RsaEncryptionParameters parameters)
        {
            if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
            {
                return null;
            }
            if (privateKey.crzzt(parameters))
            {
                return null;
            }
            return GetPrivateFallback(parameters) as srfxg;
        }

        /// <summary>
        /// Besides the checks in GetSigner, MD5SHA1 hashes go to a separate alternative key, but
        /// only with phvmj padding; MD5SHA1 with any other padding returns null and is left to the
        /// private key.
        /// </summary>
        private ydybv GetHashSigner(rsjjs parameters)
        {
            if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
            {
                return null;
            }
            if (privateKey.czgvy(parameters))
            {
                return null;
            }
            if (parameters.HashAlgorithm == SignatureHashAlgorithm.MD5SHA1)
            {
                if (parameters.Padding != hgueb.phvmj)
                {
                    return null;
                }
                return GetPrivateMd5Sha1() as ydybv;
            }
            return GetPrivateFallback(parameters) as ydybv;
        }

        /// <summary>
        /// Exports the key pair and asks the factory chosen by its algorithm to rebuild it; export
        /// failures are wrapped with description in the message, and a null factory yields null so
        /// callers fall back to the primary keys.
        /// </summary>
        private static ehhym CreateFromPrivateKey(glcld source, Func<string, itggd> getFactory, string description)
        {
            bbaen keyPair;
            try
            {
                keyPair = source.uqanr(!nlgdm.xqiwf);
            }
            catch (Exception innerException)
            {
                throw new CryptographicException(bg.ck(59138) + description + bg.ck(59346), innerException);
            }
            string algorithmKey = keyPair.bwlee();
            itggd factory = getFactory(algorithmKey);
            if (factory == null)
            {
                return null;
            }
            return factory.beycr(keyPair);
        }

        /// <summary>
        /// For non-standard parameters the cache must hold an hvcsl key: an existing one is reused,
        /// otherwise a new one disposes and replaces the cached key, and when nlgdm.xmtxv is set
        /// null is returned. Standard requests reuse whatever is cached, including an hvcsl key
        /// left by an earlier non-standard request.
        /// </summary>
        private ehhym GetPrivateFallback(jksjq parameters)
        {
            ehhym result = privateFallback;
            if (parameters.IsNonStandard)
            {
                if (nlgdm.xmtxv)
                {
                    return null;
                }
                if (result is hvcsl)
                {
                    return result;
                }
                result = CreateFromPrivateKey(privateKey, Factories.Primary ?? (Factories.Primary = new Func<string, itggd>(hvcsl.tdory)), bg.ck(59358));
                (privateFallback as IDisposable)?.Dispose();
                privateFallback = result;
                return result;
            }
            // A null result leaves the cache empty, so creation is retried on the next call.
            if (result == null)
            {
                result = CreateFromPrivateKey(privateKey, Factories.Fallback ?? (Factories.Fallback = new Func<string, itggd>(AlgorithmFactory.CreateFallbackAlgorithm)), bg.ck(59334));
                privateFallback = result;
            }
            return result;
        }

        private ehhym GetPrivateMd5Sha1()
        {
            if (privateMd5Sha1 == null)
            {
                privateMd5Sha1 = CreateFromPrivateKey(privateKey, Factories.Md5Sha1 ?? (Factories.Md5Sha1 = new Func<string, itggd>(AlgorithmFactory.CreateAlternativeAlgorithm)), bg.ck(59379));
            }
            return privateMd5Sha1;
        }

        /// <summary>
        /// Mirrors GetHashSigner on the public side; a primary key without ydybv counts as not
        /// accepting the parameters.
        /// </summary>
        private ydybv GetHashVerifier(rsjjs parameters)
        {
            if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
            {
                return null;
            }
            ydybv verifier = key as ydybv;
            if (verifier != null && verifier.czgvy(parameters))
            {
                return null;
            }
            if (parameters.HashAlgorithm == SignatureHashAlgorithm.MD5SHA1)
            {
                if (parameters.Padding != hgueb.phvmj)
                {
                    return null;
                }
                return GetPublicMd5Sha1() as ydybv;
            }
            return GetPublicFallback(parameters) as ydybv;
        }

        /// <summary>
        /// Only aaxnz padding is redirected to the public fallback; other unsupported paddings
        /// return null and go to the primary key.
        /// </summary>
        private srfxg GetVerifier(RsaEncryptionParameters parameters)
        {
            if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
            {
                return null;
            }
            if (key is srfxg verifier && verifier.crzzt(parameters))
            {
                return null;
            }
            if (parameters.Padding != upfup.aaxnz)
            {
                return null;
            }
            return GetPublicFallback(parameters) as srfxg;
        }

        /// <summary>
        /// Any exception from exporting the public key is captured; a source without khwqg, a null
        /// export and a failed export all end in one CryptographicException carrying the captured
        /// error, if any.
        /// </summary>
        private static ehhym CreateFromPublicKey(ehhym source, Func<string, itggd> getFactory, string description)
        {
            ltojo publicKey = null;
            Exception innerException = null;
            try
            {
                khwqg exporter = source as khwqg;
                if (exporter != null)
                {
                    publicKey = exporter.ngtvv();
                }
            }
            catch (Exception ex)
            {
                innerException = ex;
            }
            if (publicKey == null)
            {
                throw new CryptographicException(bg.ck(59386) + description + bg.ck(59346), innerException);
            }
            string algorithmKey = publicKey.cyypg();
            itggd factory = getFactory(algorithmKey);
            if (factory == null)
            {
                return null;
            }
            return factory.fgemb(publicKey);
        }

        /// <summary>
        /// Same caching rules as GetPrivateFallback, but built from the primary key's exported
        /// public key.
        /// </summary>
        private ehhym GetPublicFallback(jksjq parameters)
        {
            ehhym result = publicFallback;
            if (parameters.IsNonStandard)
            {
                if (nlgdm.xmtxv)
                {
                    return null;
                }
                if (result is hvcsl)
                {
                    return result;
                }
                result = CreateFromPublicKey(key, Factories.Primary ?? (Factories.Primary = new Func<string, itggd>(hvcsl.tdory)), bg.ck(59358));
                (publicFallback as IDisposable)?.Dispose();
                publicFallback = result;
                return result;
            }
            if (result == null)
            {
                result = CreateFromPublicKey(key, Factories.Fallback ?? (Factories.Fallback = new Func<string, itggd>(AlgorithmFactory.CreateFallbackAlgorithm)), bg.ck(59334));
                publicFallback = result;
            }
            return result;
        }

        private ehhym GetPublicMd5Sha1()
        {
            if (publicMd5Sha1 == null)
            {
                publicMd5Sha1 = CreateFromPublicKey(key, Factories.Md5Sha1 ?? (Factories.Md5Sha1 = new Func<string, itggd>(AlgorithmFactory.CreateAlternativeAlgorithm)), bg.ck(59379));
            }
            return publicMd5Sha1;
        }

        public void Dispose()
        {
            // The disposed flag makes repeat calls no-ops; each held key, including fallbacks
            // still null, is passed to xrpcj.hsmni once.
            if (disposed)
            {
                return;
            }
            disposed = true;
            xrpcj.hsmni(privateKey);
            xrpcj.hsmni(key);
            xrpcj.hsmni(privateFallback);
            xrpcj.hsmni(publicFallback);
            xrpcj.hsmni(privateMd5Sha1);
            xrpcj.hsmni(publicMd5Sha1);
        }

        /// <summary>
        /// Delegates are created on first use and shared by all instances: Primary serves
        /// non-standard parameters, Fallback standard ones and Md5Sha1 the MD5SHA1 hashes.
        /// </summary>
        private static class Factories
        {
            public static Func<string, itggd> Primary;
            public static Func<string, itggd> Fallback;
            public static Func<string, itggd> Md5Sha1;
        }
    }
}
