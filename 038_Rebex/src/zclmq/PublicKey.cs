namespace zclmq {

    using System;
    using System.IO;
    using System.Runtime.Versioning;
    using System.Security.Cryptography;

    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// Represents a public key or public/private key pair.
    /// </summary>
    public class PublicKey : IDisposable {

        /// <summary>
        /// The wrapped algorithm instance, or null when no key has been imported or generated yet,
        /// or after disposal. Every operation that needs a key checks this first through
        /// VerifyAlgorithmOrThrow(true).
        /// </summary>
        private AsymmetricAlgorithmBase m_wrappedKey;

        /// <summary>
        /// When true, disposing this instance also disposes m_wrappedKey. Clones never own the key,
        /// so only one instance releases it.
        /// </summary>
        private bool m_ownsKey;

        private bool m_disposed;

        /// <summary>
        /// True when only the public part is available. GetPrivateKey refuses to export when this
        /// is set.
        /// </summary>
        private bool m_public;

        /// <summary>
        /// Created lazily by EnablePlatformIntegration, and only when the wrapped key exposes
        /// CspParameters. It is released in DisposeObjectData.
        /// </summary>
        private WindowsCapiIntegration m_windowsCapi;

        /// <summary>
        /// Selects how algorithm factories are looked up. Default tries the native provider first.
        /// NoPredefined, PredefinedOnly and Generic also change Diffie-Hellman parameter
        /// generation.
        /// </summary>
        private KeyProviderMode m_integration;

        /// <summary>
        /// Sets the factory used to create external algorithm instances.
        /// </summary>
        /// <param name="factory">Factory creating algorithm instances by name.</param>
        public static void SetExternalAlgorithmFactory(Func<string, object> factory) {
            AlgorithmRegistry.SetExternalFactory(factory);
        }

        /// <summary>
        /// The clone shares the same wrapped key but never owns it. Disposing the original
        /// therefore disposes the key the clone still points at, so the clone must not outlive the
        /// original.
        /// </summary>
        internal PublicKey Clone() {
            // Throws on a disposed or empty instance, so a clone always starts with a key.
            VerifyAlgorithmOrThrow(true);
            return new PublicKey {
                m_wrappedKey = m_wrappedKey,
                m_public = m_public,
                m_ownsKey = false  // ownership of the wrapped key is not cloned
            };
        }

        /// <summary>
        /// Gets size of the key in bits.
        /// </summary>
        public int KeySize {
            get {
                // Reads the field once into a local so that the null check and the access see the
                // same reference. An empty or disposed instance reports 0 bits.
                AsymmetricAlgorithmBase key = m_wrappedKey;
                if (key == null) {
                    return 0;
                }
                return key.KeySize;
            }
        }

        internal int GetKeySizeInBytes() {
            // Rounds the bit size up to whole bytes. For example, 2048 bits gives 256 bytes and
            // 521 bits gives 66 bytes. An empty instance gives 0.
            return (KeySize + 7) / 8;
        }

        /// <summary>
        /// Gets the underlying public/private algorithm type.
        /// </summary>
        public AsymmetricKeyAlgorithmId Algorithm {
            get {
                AsymmetricAlgorithmBase key = m_wrappedKey;
                if (key == null) {
                    return AsymmetricKeyAlgorithmId.Unknown;
                }
                return key.Algorithm;
            }
        }

        /// <summary>
        /// Gets the key algorithm name.
        /// </summary>
        internal string KeyAlgorithm {
            get {
                AsymmetricAlgorithmBase key = m_wrappedKey;
                if (key == null) {
                    return null;
                }
                return key.KeyAlgorithm;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance represents the public key only (no private part).
        /// </summary>
        public bool IsPublicKeyOnly {
            get { return m_public; }
        }

        /// <summary>
        /// Gets or sets a value that specifies where the instance shall look for the keys.
        /// </summary>
        internal KeyProviderMode Integration {
            get {
                return m_integration;
            }
            set {
                m_integration = value;
            }
        }

        /// <summary>
        /// Gets <see cref="CspParameters"/> associated with the key.
        /// </summary>
        public CspParameters GetCspParameters() {
            IExportableKey exportable = m_wrappedKey as IExportableKey;
            if (exportable != null) {
                return exportable.GetCspParameters();
            }

            return null;
        }

        /// <summary>
        /// Initializes a new instance of the <c>PublicKey</c> class.
        /// </summary>
        public PublicKey() {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PublicKey</c> class from underlying crypto algorithm instance.
        /// </summary>
        /// <param name="asymmetric">Underlying asymmetric algorithm instance.</param>
        /// <param name="publicOnly">Value indicatig whether only public parameters are to be used.</param>
        /// <param name="ownsAlgorithm">Value indicating whether provided <paramref name="asymmetric"/>
        /// algorithm is owned by the object.</param>
        internal PublicKey(AsymmetricAlgorithmBase asymmetric, bool publicOnly, bool ownsAlgorithm) {
            m_wrappedKey = asymmetric;
            m_ownsKey = ownsAlgorithm;
            m_public = publicOnly;
        }

        /// <summary>
        /// Determines the integration with the operating system's native key storage.
        /// </summary>
        /// <param name="enabled">If set to <c>True</c>, integration with the native key storage
        /// is enabled.</param>
        [SupportedOSPlatform("windows")]
        internal void EnablePlatformIntegration(bool enabled) {
            // An integration that already exists is only toggled. A new one is created only when
            // enabling, and only when the key has CspParameters. Otherwise the call does nothing.
            if (m_windowsCapi != null) {
                m_windowsCapi.SetEnabled(enabled);
            }
            else if (enabled) {
                CspParameters cspParameters = GetCspParameters();
                if (cspParameters != null) {
                    m_windowsCapi = new WindowsCapiIntegration(cspParameters);
                }
            }
        }

        /// <summary>
        /// Disposes the internal data.
        /// </summary>
        private void DisposeObjectData() {
            // The wrapped key is disposed only when this instance owns it. A key that is borrowed,
            // or shared with a clone, is left alive and is merely detached.
            if (m_wrappedKey != null && m_ownsKey) {
                // If we own the key, dispose it too.
                IDisposable disposable = m_wrappedKey as IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }

            // Clears the ownership flag and the reference even when nothing was disposed. A later
            // import or generate then starts from an empty state.
            m_ownsKey = false;
            m_wrappedKey = null;
            // The integration object is Windows-only, so it is touched only on that platform. This
            // matches the SupportedOSPlatform attribute on EnablePlatformIntegration.
            if (OperatingSystem.IsWindows() && m_windowsCapi != null) {
                m_windowsCapi.Dispose();
                m_windowsCapi = null;
            }
        }

        /// <summary>
        /// Releases all resources used by this <c>PublicKey</c>.
        /// </summary>
        public void Dispose() {
            // Safe to call repeatedly. The data is released only on the first call, and afterwards
            // every operation throws ObjectDisposedException.
            if (!m_disposed) {
                DisposeObjectData();
                m_disposed = true;
            }
        }

        /// <summary>
        /// Disposal is always checked first. requireKey is false for import and generate calls,
        /// which may run on an empty instance but never on a disposed one.
        /// </summary>
        private void VerifyAlgorithmOrThrow(bool requireKey) {
            if (m_disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            if (requireKey && m_wrappedKey == null) {
                throw new CryptographicException(Res.GetString(133));
            }
        }

        /// <summary>
        /// Returns the instance wrapping the specified algorithm instance.
        /// </summary>
        /// <param name="asymmetric">Asymmetric algorithm instance.</param>
        /// <param name="ownsKey">
        /// Value indicating whether provided <paramref name="asymmetric"/>
        /// algorithm is owned by the object.
        /// </param>
        /// <returns>New disposable instance of <c>PublicKey</c> class wrapping the argument.
        /// Instance must be disposed after use.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="asymmetric"/> is <see langword="null"/>.</exception>
        public static PublicKey FromAsymmetricAlgorithm(AsymmetricAlgorithm asymmetric, bool ownsKey) {
            if (asymmetric == null) {
                throw new ArgumentNullException(Res.GetString(2327));
            }

            // Instances that are already library algorithms are used directly. Other
            // AsymmetricAlgorithm types are wrapped, and ownsKey is passed on to the wrapper.
            AsymmetricAlgorithmBase wrappedKey = asymmetric as AsymmetricAlgorithmBase;
            if (wrappedKey == null) {
                wrappedKey = AlgorithmWrapper.Wrap(asymmetric, ownsKey);
            }

            return new PublicKey {
                m_wrappedKey = wrappedKey,
                m_ownsKey = ownsKey,
                m_public = KeyUtils.IsPublicKeyOnly(asymmetric)
            };
        }

        private AsymmetricAlgorithmFactory GetAlgorithmFactory(string identifier) {
            try {
                // Any NotSupportedException from the registry is turned into a
                // CryptographicException that names the identifier. Callers then see a single
                // exception type for unknown algorithms.
                return AlgorithmRegistry.GetFactory(identifier, Integration);
            }
            catch (NotSupportedException ex) {
                throw new CryptographicException(Res.GetString(164) + identifier + Res.GetString(20927), ex);
            }
        }

        private AsymmetricAlgorithmFactory FindAlgorithmFactory(string identifier) {
            AsymmetricAlgorithmFactory factory = null;
            // The native provider is consulted only in Default mode. Every other mode, and every
            // identifier the native provider does not know, goes through the registry. That lookup
            // throws when nothing matches, so this method never returns null.
            if (Integration == KeyProviderMode.Default) {
                factory = NativeAlgorithmProvider.TryGetFactory(identifier);
            }

            if (factory == null) {
                factory = GetAlgorithmFactory(identifier);
            }

            return factory;
        }

        internal SignatureAlgorithmIdentifier GetSignatureAlgorithm(SignatureHashAlgorithm? hashAlgorithm) {
            VerifyAlgorithmOrThrow(true);
            return AlgorithmMapping.GetSignatureAlgorithm(m_wrappedKey.KeyAlgorithm, hashAlgorithm);
        }

        /// <summary>
        /// Gets the public key.
        /// </summary>
        /// <returns>Public key information.</returns>
        /// <exception cref="CryptographicException">The key cannot be exported.</exception>
        public PublicKeyInfo GetPublicKey() {
            VerifyAlgorithmOrThrow(true);
            IExportableKey exportable = m_wrappedKey as IExportableKey;
            if (exportable != null) {
                return exportable.GetPublicKey();
            }

            throw new CryptographicException(Res.GetString(2344));
        }

        internal byte[] GetEncodedPublicKey() {
            VerifyAlgorithmOrThrow(true);
            // An encoder that the key provides takes precedence over encoding the exported
            // PublicKeyInfo.
            IPublicKeyEncoder encoder = m_wrappedKey as IPublicKeyEncoder;
            if (encoder != null) {
                return encoder.EncodePublicKey();
            }

            return GetPublicKey().Encode();
        }

        /// <summary>
        /// Gets the private key.
        /// </summary>
        /// <returns>Private key information.</returns>
        /// <exception cref="CryptographicException">No private key is available or the key cannot be exported.</exception>
        public PrivateKeyInfo GetPrivateKey() {
            VerifyAlgorithmOrThrow(true);
            // Refuses to export a private key from a public-only instance before it even asks the
            // wrapped key.
            if (m_public) {
                throw new CryptographicException(Res.GetString(248));
            }

            IExportableKey exportable = m_wrappedKey as IExportableKey;
            if (exportable != null) {
                return exportable.GetPrivateKey(true);
            }

            throw new CryptographicException(Res.GetString(2344));
        }

        /// <summary>
        /// Imports the specified public key.
        /// </summary>
        /// <param name="publicKeyInfo">Public key to import.</param>
        public void ImportPublicKey(PublicKeyInfo publicKeyInfo) {
            VerifyAlgorithmOrThrow(false);
            // The old key is released before the new factory is looked up. If the lookup or the
            // import then fails, this instance is left empty rather than keeping its previous key.
            DisposeObjectData();
            // The factory is chosen by the algorithm OID inside the key info, not by the current
            // Algorithm.
            string oid = publicKeyInfo.GetAlgorithmOid();
            AsymmetricAlgorithmFactory factory = FindAlgorithmFactory(oid);
            m_wrappedKey = factory.CreateFromPublicKey(publicKeyInfo);
            m_ownsKey = true;
            m_public = true;
        }

        /// <summary>
        /// Imports the specified private key.
        /// </summary>
        /// <param name="privateKeyInfo">Private key to import.</param>
        public void ImportPrivateKey(PrivateKeyInfo privateKeyInfo) {
            VerifyAlgorithmOrThrow(false);
            // The same rule as for public import applies: a failed import leaves the instance
            // empty.
            DisposeObjectData();
            string oid = privateKeyInfo.GetAlgorithmOid();
            AsymmetricAlgorithmFactory factory = FindAlgorithmFactory(oid);
            m_wrappedKey = factory.CreateFromPrivateKey(privateKeyInfo);
            m_ownsKey = true;
            m_public = false;
        }

        /// <summary>
        /// Imports the key from the specified RSA parameters.
        /// </summary>
        /// <param name="RSAParameters">The key parameters.</param>
        public void ImportParameters(RSAParameters RSAParameters) {
            // A parameter set that has the private components becomes a private key. Otherwise
            // only the public part is imported.
            if (KeyUtils.HasPrivateKey(RSAParameters)) {
                PrivateKeyInfo privateKey = new PrivateKeyInfo(RSAParameters);
                ImportPrivateKey(privateKey);
                return;
            }

            PublicKeyInfo publicKey = new PublicKeyInfo(RSAParameters);
            ImportPublicKey(publicKey);
        }

        /// <summary>
        /// Imports the key from the specified DSA parameters.
        /// </summary>
        /// <param name="DSAParameters">The key parameters.</param>
        public void ImportParameters(DSAParameters DSAParameters) {
            if (KeyUtils.HasPrivateKey(DSAParameters)) {
                PrivateKeyInfo privateKey = new PrivateKeyInfo(DSAParameters);
                ImportPrivateKey(privateKey);
                return;
            }

            PublicKeyInfo publicKey = new PublicKeyInfo(DSAParameters);
            ImportPublicKey(publicKey);
        }

        /// <summary>
        /// Imports the key from the specified Diffie-Hellman parameters.
        /// </summary>
        /// <param name="parameters">The key parameters.</param>
        public void ImportParameters(DiffieHellmanParameters parameters) {
            VerifyAlgorithmOrThrow(false);
            DisposeObjectData();
            // An unusable public value is dropped so that the key is built from the remaining
            // parameters. Note that this writes to the caller's parameters object.
            if (!KeyUtils.HasValidPublicValue(parameters)) {
                parameters.PublicValue = null;
            }

            m_wrappedKey = KeyUtils.CreateDiffieHellman(parameters, Integration);
            m_ownsKey = true;
            // A Diffie-Hellman key created from parameters is always treated as having a private
            // part.
            m_public = false;
        }

        /// <summary>
        /// Imports the specified key data into the instance.
        /// </summary>
        /// <param name="algorithm">Key algorithm.</param>
        /// <param name="curve">Curve name (where applicable).</param>
        /// <param name="keyData">Input key data to import.</param>
        /// <param name="format">Key data format.</param>
        /// <exception cref="CryptographicException">Unrecognized/unsupported format.</exception>
        public void ImportKey(AsymmetricKeyAlgorithmId algorithm, string curve, byte[] keyData, KeyMaterialFormat format) {
            VerifyAlgorithmOrThrow(false);
            // The current key is released before the arguments are validated. Any exception below
            // therefore leaves the instance empty.
            DisposeObjectData();

            PrivateKeyInfo privateKey;
            // RSA and DSA accept only the PrivateKey format, and they must not be given a curve.
            // The key data is loaded as an encoded private key.
            if (algorithm == AsymmetricKeyAlgorithmId.RSA || algorithm == AsymmetricKeyAlgorithmId.DSA) {
                if (format != KeyMaterialFormat.PrivateKey) {
                    throw new CryptographicException(Res.GetString(26));
                }
                if (curve != null) {
                    throw new CryptographicException(Res.GetString(51));
                }

                privateKey = new PrivateKeyInfo();
                privateKey.Load(new MemoryStream(keyData, false), null);
                ImportPrivateKey(privateKey);
                return;
            }

            switch (format) {
                // Raw private scalars are accepted only for the elliptic-curve algorithms. The
                // curve name is needed to encode them into a private key structure.
                case KeyMaterialFormat.RawPrivateKey:
                    if (algorithm != AsymmetricKeyAlgorithmId.ECDsa && algorithm != AsymmetricKeyAlgorithmId.ECDH) {
                        throw new CryptographicException(Res.GetString(26));
                    }

                    privateKey = new PrivateKeyInfo(EllipticCurveKeyEncoding.EncodePrivateKey(keyData, curve), algorithm);
                    ImportPrivateKey(privateKey);
                    return;
                // For algorithms other than RSA and DSA, the PrivateKey format is accepted only
                // for EdDsa.
                case KeyMaterialFormat.PrivateKey:
                    if (algorithm != AsymmetricKeyAlgorithmId.EdDsa) {
                        throw new CryptographicException(Res.GetString(26));
                    }

                    privateKey = PrivateKeyInfo.FromEdDsaPrivateKey(keyData);
                    ImportPrivateKey(privateKey);
                    return;
                case KeyMaterialFormat.RawPublicKey:
                    // A raw public key is wrapped under the OID that is derived from the algorithm
                    // and curve. Key size 0 is passed because the key data determines the size.
                    PublicKeyInfo publicKey = new PublicKeyInfo(
                        AlgorithmMapping.GetOid(AlgorithmMapping.GetAlgorithmName(algorithm, curve, 0, true)), keyData);
                    ImportPublicKey(publicKey);
                    return;
                default:
                    throw ExceptionHelper.ArgumentOutOfRange(Res.GetString(26714), format, Res.GetString(75));
            }
        }

        /// <summary>
        /// Determines whether the specified algorithm is supported.
        /// </summary>
        /// <param name="algorithm">Key algorithm.</param>
        /// <param name="curve">Curve name (where applicable).</param>
        /// <param name="keySize">Key size in bits (where applicable).</param>
        /// <returns><c>true</c> if the algorithm is supported; otherwise <c>false</c>.</returns>
        public static bool IsSupported(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize) {
            return GetSupport(algorithm, curve, keySize) == AlgorithmSupport.Supported;
        }

        /// <summary>
        /// allowLimited decides whether support that is only partial counts as supported. The
        /// public overload always treats it as unsupported.
        /// </summary>
        internal static bool IsSupported(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize, bool allowLimited) {
            AlgorithmSupport support = GetSupport(algorithm, curve, keySize);
            if (support == AlgorithmSupport.Supported) {
                return true;
            }

            if (support == AlgorithmSupport.Limited) {
                return allowLimited;
            }

            return false;
        }

        internal static AlgorithmSupport GetSupport(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize) {
            string name = AlgorithmMapping.GetAlgorithmName(algorithm, curve, keySize, false);
            // Diffie-Hellman is checked here rather than in the registry. Size 0, which means no
            // size was requested, is accepted. So is any size from 512 up to the platform maximum,
            // and any predefined group size.
            if (name == Res.GetString(2357)) {
                if (keySize == 0) {
                    return AlgorithmSupport.Supported;
                }
                if (keySize >= 512 && keySize <= KeyUtils.GetMaxDiffieHellmanKeySize()) {
                    return AlgorithmSupport.Supported;
                }
                if (DiffieHellmanGroups.IsPredefinedSize(keySize)) {
                    return AlgorithmSupport.Supported;
                }
                return AlgorithmSupport.Unsupported;
            }

            // An algorithm and curve combination that has no mapped name is unsupported, and the
            // registry is never asked about it.
            if (name == null) {
                return AlgorithmSupport.Unsupported;
            }

            return AlgorithmRegistry.GetSupport(name);
        }

        internal static bool IsDefaultAlgorithmSupported() {
            // A native platform with native crypto available always counts as supported. Otherwise
            // the answer depends on the registry's support for one fixed algorithm.
            if (PlatformInfo.IsNativePlatform && NativeCrypto.IsAvailable()) {
                return true;
            }

            return AlgorithmRegistry.GetSupport(Res.GetString(2966)) == AlgorithmSupport.Supported;
        }

        /// <summary>
        /// Generates Diffie-Hellman parameters of the specified size.
        /// </summary>
        /// <param name="keySize">Key size in bits.</param>
        /// <returns>Generated parameters.</returns>
        public static DiffieHellmanParameters GenerateDiffieHellmanParameters(int keySize) {
            return GenerateDiffieHellmanParameters(keySize, KeyProviderMode.Default);
        }

        internal static DiffieHellmanParameters GenerateDiffieHellmanParameters(int keySize, KeyProviderMode mode) {
            // Unless NoPredefined is set, a predefined group of the requested size is returned
            // without any generation. PredefinedOnly fails when no such group exists.
            if (mode != KeyProviderMode.NoPredefined) {
                using (DiffieHellmanGroup group = DiffieHellmanGroups.GetPredefinedGroup(keySize)) {
                    if (group != null) {
                        return group.ExportParameters(false);
                    }
                }

                if (mode == KeyProviderMode.PredefinedOnly) {
                    throw new CryptographicException(Res.GetString(127));
                }
            }

            DiffieHellmanBase generator;
            // The managed generator is used when the mode is not Generic and it handles the size.
            // Otherwise a registry-created implementation is used.
            if (mode != KeyProviderMode.Generic && ManagedDiffieHellman.IsSupportedKeySize(keySize)) {
                generator = new ManagedDiffieHellman(keySize);
            }
            else {
                generator = AlgorithmRegistry.CreateDiffieHellman();
            }

            // The generator is always disposed, even when generation or export throws. Only the
            // exported public parameters are returned.
            try {
                generator.Generate(keySize);
                return generator.ExportParameters(false);
            }
            finally {
                generator.Dispose();
            }
        }

        internal static DiffieHellmanParameters GetDiffieHellmanParameters(int keySize) {
            return DiffieHellmanParameterCache.Get(keySize);
        }

        /// <summary>
        /// Generates a new key of the specified size.
        /// </summary>
        /// <param name="algorithm">Key algorithm.</param>
        /// <param name="keySize">Key size in bits.</param>
        public void GenerateKey(AsymmetricKeyAlgorithmId algorithm, int keySize) {
            GenerateKey(algorithm, null, keySize);
        }

        /// <summary>
        /// Generates a new key on the specified curve.
        /// </summary>
        /// <param name="algorithm">Key algorithm.</param>
        /// <param name="curve">Curve name.</param>
        public void GenerateKey(AsymmetricKeyAlgorithmId algorithm, string curve) {
            GenerateKey(algorithm, curve, 0);
        }

        internal void GenerateKey(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize) {
            VerifyAlgorithmOrThrow(false);
            // The existing key is released first, so a failed generation leaves the instance
            // empty.
            DisposeObjectData();

            switch (algorithm) {
                case AsymmetricKeyAlgorithmId.RSA:
                    // A size of 0 selects the default size: 2048 bits for RSA and 1024 bits for
                    // DSA. A null curve selects the default curve for EC and EdDsa. The curve
                    // argument is not validated for RSA or DSA here.
                    keySize = keySize != 0 ? keySize : 2048;
                    break;
                case AsymmetricKeyAlgorithmId.DSA:
                    keySize = keySize != 0 ? keySize : 1024;
                    break;
                case AsymmetricKeyAlgorithmId.ECDsa:
                case AsymmetricKeyAlgorithmId.ECDH:
                    curve = curve ?? Res.GetString(2693);
                    break;
                case AsymmetricKeyAlgorithmId.EdDsa:
                    curve = curve ?? Res.GetString(27415);
                    break;
                // Diffie-Hellman keys cannot be generated this way. Callers must generate
                // parameters and import them instead.
                case AsymmetricKeyAlgorithmId.DiffieHellman:
                    throw new CryptographicException(Res.GetString(941));
            }

            string name = AlgorithmMapping.GetAlgorithmName(algorithm, curve, keySize, true);
            AsymmetricAlgorithmFactory factory = GetAlgorithmFactory(name);
            try {
                m_wrappedKey = factory.Generate();
            }
            catch (NotSupportedException) {
                throw new CryptographicException(Res.GetString(996));
            }

            m_ownsKey = true;
            m_public = false;
        }

        /// <summary>
        /// Signs the specified hash.
        /// </summary>
        /// <param name="hash">Hash to sign.</param>
        /// <param name="hashAlgorithm">Hash algorithm used to compute the hash.</param>
        /// <returns>Signature.</returns>
        public byte[] SignHash(byte[] hash, SignatureHashAlgorithm hashAlgorithm) {
            if (hash == null) {
                throw new ArgumentNullException(Res.GetString(27253));
            }

            VerifyAlgorithmOrThrow(true);
            IHashSigner signer = m_wrappedKey as IHashSigner;
            if (signer == null) {
                throw new CryptographicException(Res.GetString(804));
            }

            SignatureScheme scheme = SignatureScheme.Create(hashAlgorithm, m_wrappedKey.Algorithm);
            byte[] signature = signer.SignHash(hash, scheme);
            // RSA signatures are left-padded to the modulus length. For example, a 255-byte result
            // from a 2048-bit key becomes 256 bytes.
            signature = PadSignature(signature);
            return signature;
        }

        internal byte[] SignHash(byte[] hash, SignatureSettings settings) {
            if (hash == null) {
                throw new ArgumentNullException(Res.GetString(27253));
            }

            VerifyAlgorithmOrThrow(true);
            SignatureFormat format;
            HashingAlgorithmId hashAlgorithm;
            SignatureScheme scheme;
            // Resolves the settings together with the key's algorithm and size into a format, a
            // hash and a scheme. These settings may be null.
            SignatureSettings.Resolve(settings, m_wrappedKey.Algorithm, m_wrappedKey.KeySize, out format, out hashAlgorithm, out scheme);
            IHashSigner signer = m_wrappedKey as IHashSigner;
            if (signer == null) {
                throw new CryptographicException(Res.GetString(804));
            }

            byte[] signature = signer.SignHash(hash, scheme);
            signature = PadSignature(signature);
            return SignatureEncoding.Encode(m_wrappedKey, signature, format);
        }

        /// <summary>
        /// Signs the specified message.
        /// </summary>
        /// <param name="message">Message to sign.</param>
        /// <returns>Signature.</returns>
        public byte[] SignMessage(byte[] message) {
            return SignMessage(message, null);
        }

        /// <summary>
        /// Signs the specified message using the specified settings.
        /// </summary>
        /// <param name="message">Message to sign.</param>
        /// <param name="settings">Signature settings.</param>
        /// <returns>Signature.</returns>
        public byte[] SignMessage(byte[] message, SignatureSettings settings) {
            if (message == null) {
                throw new ArgumentNullException(Res.GetString(27236));
            }

            VerifyAlgorithmOrThrow(true);
            SignatureFormat format;
            HashingAlgorithmId hashAlgorithm;
            SignatureScheme scheme;
            SignatureSettings.Resolve(settings, m_wrappedKey.Algorithm, m_wrappedKey.KeySize, out format, out hashAlgorithm, out scheme);
            // The message-signing path is used only when the scheme asks for it and the key
            // supports it. Otherwise the message is hashed and signed as a hash.
            if (scheme.Mode == SignatureMode.Message) {
                IMessageSigner messageSigner = m_wrappedKey as IMessageSigner;
                if (messageSigner != null) {
                    byte[] messageSignature = messageSigner.SignMessage(message, hashAlgorithm);
                    return SignatureEncoding.Encode(m_wrappedKey, messageSignature, format);
                }
            }

            IHashSigner signer = m_wrappedKey as IHashSigner;
            if (signer == null) {
                throw new CryptographicException(Res.GetString(874));
            }

            byte[] hash = HashUtils.ComputeHash(hashAlgorithm, message);
            byte[] signature = signer.SignHash(hash, scheme);
            signature = PadSignature(signature);
            return SignatureEncoding.Encode(m_wrappedKey, signature, format);
        }

        /// <summary>
        /// Verifies the signature of the specified hash.
        /// </summary>
        /// <param name="hash">Signed hash.</param>
        /// <param name="hashAlgorithm">Hash algorithm used to compute the hash.</param>
        /// <param name="signature">Signature to verify.</param>
        /// <returns><c>true</c> if the signature is valid; otherwise <c>false</c>.</returns>
        public bool VerifyHash(byte[] hash, SignatureHashAlgorithm hashAlgorithm, byte[] signature) {
            if (hash == null) {
                throw new ArgumentNullException(Res.GetString(27253));
            }
            if (signature == null) {
                throw new ArgumentNullException(Res.GetString(27246));
            }

            VerifyAlgorithmOrThrow(true);
            IHashSigner verifier = m_wrappedKey as IHashSigner;
            if (verifier == null) {
                throw new CryptographicException(Res.GetString(703));
            }

            SignatureScheme scheme = SignatureScheme.Create(hashAlgorithm, m_wrappedKey.Algorithm);
            // The signature is padded before verification so that an RSA signature with its
            // leading zero bytes stripped still has the full modulus length.
            signature = PadSignature(signature);
            return verifier.VerifyHash(hash, signature, scheme);
        }

        private byte[] PadSignature(byte[] signature) {
            if (Algorithm == AsymmetricKeyAlgorithmId.RSA) {
                int length = GetKeySizeInBytes();
                signature = ByteUtils.PadLeft(signature, length);
            }

            return signature;
        }

        internal bool VerifyHash(byte[] hash, byte[] signature, SignatureSettings settings) {
            if (hash == null) {
                throw new ArgumentNullException(Res.GetString(27253));
            }
            if (signature == null) {
                throw new ArgumentNullException(Res.GetString(27246));
            }

            VerifyAlgorithmOrThrow(true);
            SignatureFormat format;
            HashingAlgorithmId hashAlgorithm;
            SignatureScheme scheme;
            SignatureSettings.Resolve(settings, m_wrappedKey.Algorithm, m_wrappedKey.KeySize, out format, out hashAlgorithm, out scheme);
            IHashSigner verifier = m_wrappedKey as IHashSigner;
            if (verifier == null) {
                throw new CryptographicException(Res.GetString(764));
            }

            // The signature is decoded from the requested format first, and only the raw signature
            // is padded. Doing these in the other order would pad the encoded form.
            signature = SignatureEncoding.Decode(m_wrappedKey, signature, format);
            signature = PadSignature(signature);
            return verifier.VerifyHash(hash, signature, scheme);
        }

        /// <summary>
        /// Verifies the signature of the specified message.
        /// </summary>
        /// <param name="message">Signed message.</param>
        /// <param name="signature">Signature to verify.</param>
        /// <returns><c>true</c> if the signature is valid; otherwise <c>false</c>.</returns>
        public bool VerifyMessage(byte[] message, byte[] signature) {
            return VerifyMessage(message, signature, null);
        }

        /// <summary>
        /// Verifies the signature of the specified message using the specified settings.
        /// </summary>
        /// <param name="message">Signed message.</param>
        /// <param name="signature">Signature to verify.</param>
        /// <param name="settings">Signature settings.</param>
        /// <returns><c>true</c> if the signature is valid; otherwise <c>false</c>.</returns>
        public bool VerifyMessage(byte[] message, byte[] signature, SignatureSettings settings) {
            if (message == null) {
                throw new ArgumentNullException(Res.GetString(27236));
            }
            if (signature == null) {
                throw new ArgumentNullException(Res.GetString(27246));
            }

            VerifyAlgorithmOrThrow(true);
            SignatureFormat format;
            HashingAlgorithmId hashAlgorithm;
            SignatureScheme scheme;
            SignatureSettings.Resolve(settings, m_wrappedKey.Algorithm, m_wrappedKey.KeySize, out format, out hashAlgorithm, out scheme);
            if (scheme.Mode == SignatureMode.Message) {
                IMessageSigner messageVerifier = m_wrappedKey as IMessageSigner;
                if (messageVerifier != null) {
                    // The message path verifies the decoded signature without RSA padding, unlike
                    // the hash path below.
                    signature = SignatureEncoding.Decode(m_wrappedKey, signature, format);
                    return messageVerifier.VerifyMessage(message, hashAlgorithm, signature);
                }
            }

            IHashSigner verifier = m_wrappedKey as IHashSigner;
            if (verifier == null) {
                throw new CryptographicException(Res.GetString(764));
            }

            signature = SignatureEncoding.Decode(m_wrappedKey, signature, format);
            byte[] hash = HashUtils.ComputeHash(hashAlgorithm, message);
            signature = PadSignature(signature);
            return verifier.VerifyHash(hash, signature, scheme);
        }

        /// <summary>
        /// Encrypts the specified data.
        /// </summary>
        /// <param name="input">Data to encrypt.</param>
        /// <returns>Encrypted data.</returns>
        public byte[] Encrypt(byte[] input) {
            return Encrypt(input, null);
        }

        /// <summary>
        /// Encrypts the specified data using the specified settings.
        /// </summary>
        /// <param name="input">Data to encrypt.</param>
        /// <param name="settings">Encryption settings.</param>
        /// <returns>Encrypted data.</returns>
        public byte[] Encrypt(byte[] input, EncryptionSettings settings) {
            if (input == null) {
                throw new ArgumentNullException(Res.GetString(25795));
            }

            VerifyAlgorithmOrThrow(true);
            EncryptionScheme scheme;
            // The input length is passed so that the scheme can be resolved against how much data
            // is to be encrypted. Decryption passes null instead.
            EncryptionSettings.Resolve(settings, m_wrappedKey.Algorithm, m_wrappedKey.KeySize, input.Length, out scheme);
            IEncryptor encryptor = m_wrappedKey as IEncryptor;
            if (encryptor == null) {
                throw new CryptographicException(Res.GetString(560));
            }

            return encryptor.Encrypt(input, scheme);
        }

        /// <summary>
        /// Decrypts the specified data.
        /// </summary>
        /// <param name="input">Data to decrypt.</param>
        /// <returns>Decrypted data.</returns>
        public byte[] Decrypt(byte[] input) {
            return Decrypt(input, null);
        }

        /// <summary>
        /// Decrypts the specified data using the specified settings.
        /// </summary>
        /// <param name="input">Data to decrypt.</param>
        /// <param name="settings">Encryption settings.</param>
        /// <returns>Decrypted data.</returns>
        public byte[] Decrypt(byte[] input, EncryptionSettings settings) {
            if (input == null) {
                throw new ArgumentNullException(Res.GetString(25795));
            }

            VerifyAlgorithmOrThrow(true);
            EncryptionScheme scheme;
            EncryptionSettings.Resolve(settings, m_wrappedKey.Algorithm, m_wrappedKey.KeySize, null, out scheme);
            IEncryptor encryptor = m_wrappedKey as IEncryptor;
            if (encryptor == null) {
                throw new CryptographicException(Res.GetString(576));
            }

            return encryptor.Decrypt(input, scheme);
        }

        /// <summary>
        /// Returns null when the key does not support key agreement, so the callers can choose
        /// their own exception.
        /// </summary>
        internal byte[] TryDeriveSharedSecret(byte[] otherPublicKey) {
            VerifyAlgorithmOrThrow(true);
            byte[] secret = null;
            IKeyAgreement agreement = m_wrappedKey as IKeyAgreement;
            if (agreement != null) {
                secret = agreement.DeriveSharedSecret(otherPublicKey);
            }

            // ECDH secrets are resized to exactly the key's byte length, and any size error
            // becomes a CryptographicException. For example, a secret on a 521-bit curve is
            // resized to 66 bytes.
            if (secret != null && Algorithm == AsymmetricKeyAlgorithmId.ECDH) {
                int length = GetKeySizeInBytes();
                secret = ByteUtils.Resize(secret, length, length, message => new CryptographicException(message));
            }

            return secret;
        }

        internal byte[] DeriveSharedSecret(byte[] otherPublicKey) {
            byte[] secret = TryDeriveSharedSecret(otherPublicKey);
            if (secret == null) {
                throw new CryptographicException(Res.GetString(7568));
            }

            return secret;
        }

        /// <summary>
        /// Gets the shared secret agreed with the owner of the specified public key.
        /// </summary>
        /// <param name="otherPublicKey">The other party's public key.</param>
        /// <returns>Shared secret.</returns>
        public SharedSecret GetSharedSecret(byte[] otherPublicKey) {
            VerifyAlgorithmOrThrow(true);
            ISharedSecretProvider provider = m_wrappedKey as ISharedSecretProvider;
            // A provider that the key supplies takes precedence. Otherwise the raw secret is
            // paired with the default hash for the key algorithm.
            if (provider != null) {
                return provider.GetSharedSecret(otherPublicKey);
            }

            byte[] secret = TryDeriveSharedSecret(otherPublicKey);
            if (secret == null) {
                throw new CryptographicException(Res.GetString(7646));
            }

            HashingAlgorithmId hashAlgorithm = AlgorithmMapping.GetDefaultHashAlgorithm(KeyAlgorithm);
            return new RawSharedSecret(secret, hashAlgorithm);
        }
    }
}
