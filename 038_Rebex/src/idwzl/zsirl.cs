/*
 * Provides the shared base for asymmetric algorithms built on a Windows CNG key handle held in
 * isatf and reached through the myzmk wrappers. A key enters either by importing a public or
 * private blob (directly, or converted from SubjectPublicKeyInfo or PKCS #8 by the fopru utility)
 * or by generating a new pair on first use, and two flags record whether any key is present and
 * whether its private part is. Signing, verification, encryption, decryption and export use the
 * CNG pattern of a size query followed by a fill call, with padding structures created and
 * released per call. Static members report support per algorithm name and probe whether ECDH key
 * derivation works.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl {
    internal abstract class zsirl : IDisposable, ilooo {
        /// <summary>
        /// Pairs a native padding-info pointer and its CNG flags with the object that owns that
        /// memory, so a using block frees it after the native call; the pointer is valid only until
        /// Dispose, and with a null source Dispose does nothing.
        /// </summary>
        private class PaddingContext : IDisposable {
            public PaddingContext(IDisposable paddingSource, IntPtr paddingInfo, uint flags) {
                PaddingInfo = paddingInfo;
                PaddingSource = paddingSource;
                Flags = flags;
            }

            public uint Flags { get; private set; }

            public IntPtr PaddingInfo { get; private set; }

            private IDisposable PaddingSource { get; set; }

            public void Dispose() {
                if (PaddingSource != null) {
                    PaddingSource.Dispose();
                    PaddingSource = null;
                    PaddingInfo = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Lookup key for support queries: the same name can give different results depending on
        /// the key-storage factory flag, so both parts take part in equality and hashing.
        /// </summary>
        private class AlgorithmQuery : IEquatable<AlgorithmQuery> {
            public AlgorithmQuery(string name, bool keyStorageAsymmetricAlgorithmFactoryRegistered) {
                Name = name;
                KeyStorageAsymmetricAlgorithmFactoryRegistered = keyStorageAsymmetricAlgorithmFactoryRegistered;
            }

            public string Name { get; set; }
            public bool KeyStorageAsymmetricAlgorithmFactoryRegistered { get; set; }

            public bool Equals(AlgorithmQuery other) {
                if (ReferenceEquals(null, other)) {
                    return false;
                }

                if (ReferenceEquals(this, other)) {
                    return true;
                }

                return string.Equals(Name, other.Name) &&
                       KeyStorageAsymmetricAlgorithmFactoryRegistered ==
                       other.KeyStorageAsymmetricAlgorithmFactoryRegistered;
            }

            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }

                if (ReferenceEquals(this, obj)) {
                    return true;
                }

                if (obj.GetType() != GetType()) {
                    return false;
                }

                return Equals((AlgorithmQuery)obj);
            }

            public override int GetHashCode() {
                unchecked {
                    // Multiplies the name hash by 397 and XORs in the flag hash; unchecked lets
                    // the multiplication wrap instead of throwing.
                    return ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                           KeyStorageAsymmetricAlgorithmFactoryRegistered.GetHashCode();
                }
            }

            public static bool operator ==(AlgorithmQuery left, AlgorithmQuery right) {
                return Equals(left, right);
            }

            public static bool operator !=(AlgorithmQuery left, AlgorithmQuery right) {
                return !Equals(left, right);
            }
        }

        /// <summary>
        /// Native CNG key handle; null until a key is imported or generated, and cleared by ubbml
        /// on a temporary instance to hand the handle elsewhere.
        /// </summary>
        protected myzmk.iabsp isatf;
        private readonly int keySize;
        private readonly string algorithmName;

        /// <summary>
        /// Maps a query to a support level: nilbp when CryptoHelper.ykbtn is false or no descriptor
        /// exists for the name, dtkph for names starting with "ecdh-" (gbltt always returns false,
        /// so every such name ends there), and qulld otherwise.
        /// </summary>
        private static readonly Func<AlgorithmQuery, qinos> supportCache =
            ogjhp.dwrfo<qinos, AlgorithmQuery>((AlgorithmQuery keyAlgorithmName) => {
                if (!CryptoHelper.ykbtn) {
                    return qinos.nilbp;
                }

                ooacb algority = ooacb.djhbh(keyAlgorithmName.Name, false);
                if (algority == null) {
                    return qinos.nilbp;
                }

                if (keyAlgorithmName.Name.StartsWith("ecdh-", StringComparison.Ordinal)) {
                    if (!gbltt()) {
                        return qinos.dtkph;
                    }
                }

                return qinos.qulld;
            });

        /// <summary>
        /// Checks whether ECDH derivation works by running a real TLS_PRF derivation with SHA-256,
        /// the label "extended master secret" and 32 random bytes; tjges reads the outcome.
        /// </summary>
        private static readonly vdguj<bool> derivationSupport =
            new vdguj<bool>(() => {
                KeyDerivationParameters parameters = new KeyDerivationParameters {
                    KeyDerivationFunction = "TLS_PRF",
                    ckkak = 771,
                    HashAlgorithm = HashingAlgorithmId.SHA256,
                    sbpae = EncodingTools.ASCII.GetBytes("extended master secret"),
                    nbsxx = CryptoHelper.GetRandomBytes(32),
                };

                return TryDeriveKeyMaterial(parameters);
            }, cmzqw.tlwvz);

        /// <summary>
        /// Passed as the wrapping-key argument of every import and export call, meaning no wrapping
        /// key.
        /// </summary>
        private static readonly myzmk.iabsp emptyKeyHandle = new myzmk.iabsp();
        private bool disposed;
        /// <summary>
        /// Set together with keyPresent when a private blob is imported or a pair is generated;
        /// cleared by a public import.
        /// </summary>
        private bool privateKeyAvailable;
        private bool keyPresent;
        /// <summary>
        /// Copy of the last imported private blob; cleared by a public import and never filled by
        /// key generation.
        /// </summary>
        private byte[] privateKeyBlob;
        private ooacb descriptor;


        private readonly fopru keyBlobUtility;

        public abstract bool vfeac(mfvgm signVerifyParameters);

        /// <summary>
        /// Initializes a new instance of the <see cref="zsirl"/> class with the
        /// specified algorithm details.
        /// </summary>
        protected zsirl(ooacb algorithmDescriptor) {
            // Caches the name, key size and blob utility from the descriptor; a null descriptor is
            // rejected before any field is set.
            if (algorithmDescriptor == null) {
                throw new ArgumentNullException(nameof(algorithmDescriptor));
            }

            descriptor = algorithmDescriptor;
            algorithmName = algorithmDescriptor.iuxtc.lfxqz;
            keySize = algorithmDescriptor.witlp.cxlrs.pqaht;
            keyBlobUtility = algorithmDescriptor.witlp.iynjj;
        }

        /// <summary>
        /// Gets the descriptor of the current algorithm.
        /// </summary>
        public ooacb brwyc {
            // Like every property accessor in this class, this calls txmzj first, so any read
            // after Dispose throws ObjectDisposedException.
            get {
                txmzj();
                return descriptor;
            }

            private set {
                txmzj();
                descriptor = value;
            }
        }

        /// <summary>
        /// Gets a value indicating the algorithm implemented.
        /// </summary>
        /// <value>
        /// An <see cref="AsymmetricKeyAlgorithmId" /> value.
        /// </value>
        public virtual AsymmetricKeyAlgorithmId hmcxg {
            get {
                txmzj();
                return brwyc.fvkin;
            }
        }

        /// <summary>
        /// Gets the name of the current algorithm.
        /// </summary>
        /// <value>
        /// A <see cref="string" /> containing the name of the current asymmetric algorithm.
        /// </value>
        public virtual string txigc {
            get {
                txmzj();
                return algorithmName;
            }
        }

        /// <summary>
        /// Gets the size of the key in bits.
        /// </summary>
        /// <value>
        /// An <see cref="int" /> containing the size of the key in bits.
        /// </value>
        public virtual int KeySize {
            get {
                txmzj();
                return keySize;
            }
        }

        /// <summary>
        /// Gets the key blob utility related to this algorithm.
        /// </summary>
        public virtual fopru jynau {
            get {
                txmzj();
                return keyBlobUtility;
            }
        }

        /// <summary>
        /// Gets whether a key is set to this instance of algorithm.
        /// </summary>
        protected virtual bool xeigf {
            get {
                txmzj();
                return keyPresent;
            }

            private set {
                txmzj();
                keyPresent = value;
            }
        }

        /// <summary>
        /// Gets whether the private key material to which this instance of algorithm is set, is available.
        /// </summary>
        protected virtual bool mrlma {
            get {
                txmzj();
                return privateKeyAvailable;
            }

            private set {
                txmzj();
                privateKeyAvailable = value;
            }
        }

        protected virtual byte[] uypvt {
            get {
                txmzj();
                return privateKeyBlob;
            }

            set {
                txmzj();
                privateKeyBlob = value;
            }
        }

        /// <summary>
        /// Sets the key to the supplied public key blob.
        /// </summary>
        /// <exception cref="InvalidOperationException">Cannot set to already used key.</exception>
        /// <param name="keyBlob">Public key blob.</param>
        public virtual void tyrcm(byte[] keyBlob) {
            // A key can be set only once per instance: if a public or private key is already
            // present, bqznn throws InvalidOperationException.
            txmzj();
            if (mscce()) {
                bqznn();
            }

            gphjq(keyBlob);
        }

        /// <summary>
        /// Sets the key to the supplied private key blob.
        /// </summary>
        /// <exception cref="InvalidOperationException">Cannot set to already used key.</exception>
        /// <param name="keyBlob">Private key blob.</param>
        /// <param name="name">Blob type name.</param>
        public virtual void rcang(byte[] keyBlob, string name = null) {
            txmzj();
            if (mscce()) {
                bqznn();
            }

            // Without an explicit blob type, the descriptor's private import type (witlp.zddvw) is
            // used.
            sqdoy(keyBlob, name ?? GetPrivateImportBlobType());

            // Keeps a copy, so later changes to the caller's array do not alter the stored blob.
            uypvt = (byte[])keyBlob.Clone();
            MarkPrivateKeyPresent();
        }

        /// <summary>
        /// Sets the key to the supplied private key material in the PKCS #8 PrivateKeyInfo structure format.
        /// </summary>
        /// <exception cref="InvalidOperationException">Cannot set to already used key.</exception>
        /// <param name="blob">A <see cref="PrivateKeyInfo"/> structure containing the key material.</param>
        public virtual void zmheo(PrivateKeyInfo blob) {
            txmzj();
            // Converts the PKCS #8 structure to a CNG blob through the fopru utility; rcang then
            // performs the already-present check and the import.
            byte[] serialized = jynau.hmcmg(blob);
            rcang(serialized);
        }

        public virtual bool ibibk(pnqlo parameters) {
            return false;
        }

        public void Dispose() {
            fmnoh(true);
            disposed = true;
        }

        /// <summary>
        /// Sets the key to the supplied public key material in the X.509 SubjectPublicKeyInfo structure format.
        /// </summary>
        /// <exception cref="InvalidOperationException">Cannot set to already used key.</exception>
        /// <param name="blob">A <see cref="PublicKeyInfo"/> structure containing the key material.</param>
        public virtual void jjkpd(PublicKeyInfo blob) {
            txmzj();
            if (mscce()) {
                bqznn();
            }

            // Unlike zmheo, this checks for an existing key itself, before the structure is
            // serialized to a public blob for gphjq.
            byte[] serialized = jynau.gsamd(blob);
            gphjq(serialized);
        }

        public virtual PublicKeyInfo cvpoa() {
            txmzj();
            // ectkc generates a fresh pair if no key is present, so on a new instance this returns
            // a newly created public key.
            byte[] keyBlob = ectkc();
            return jynau.meiis(keyBlob);
        }


        public virtual PrivateKeyInfo gubow(bool onlyCheck) {
            txmzj();
            // eqjhq needs private material: on an instance without a key it generates a pair, and
            // on a public-only key it throws InvalidOperationException.
            byte[] keyBlob = eqjhq();
            return jynau.lrvkf(keyBlob);
        }

        public virtual CspParameters ufcrb() {
            txmzj();
            return null;
        }


        /// <summary>
        /// Always throws; the key setters use it to refuse replacing a key.
        /// </summary>
        protected static void bqznn() {
            throw new InvalidOperationException("Key already present.");
        }


        #region Protected methods

        /// <summary>
        /// Imports a public blob and records a public-only key: no private blob kept, key present,
        /// private part unavailable.
        /// </summary>
        protected void gphjq(byte[] keyBlob) {
            spjpw(keyBlob);
            uypvt = null;
            xeigf = true;
            mrlma = false;
        }

        protected virtual byte[] ttuub(byte[] hash, mfvgm signVerifyParameters) {
            if (hash == null) {
                throw new ArgumentNullException(nameof(hash));
            }

            if (signVerifyParameters == null) {
                throw new ArgumentNullException(nameof(signVerifyParameters));
            }

            // gswje ensures a private key, generating a pair when the instance has none and
            // rejecting a public-only key.
            gswje();
            using (var context = CreatePaddingContext(signVerifyParameters)) {
                // The first call passes a null buffer so numOfBytes receives the signature length;
                // the second fills a buffer of that size.
                uint status = myzmk.BCryptSignHash(
                    isatf,
                    context.PaddingInfo,
                    hash,
                    hash.Length,
                    null,
                    0,
                    out int numOfBytes,
                    context.Flags);

                myzmk.bfdoi(status);
                byte[] signature = new byte[numOfBytes];

                status = myzmk.BCryptSignHash(
                    isatf,
                    context.PaddingInfo,
                    hash,
                    hash.Length,
                    signature,
                    signature.Length,
                    out numOfBytes,
                    context.Flags);

                myzmk.bfdoi(status);
                return signature;
            }
        }

        protected virtual bool adpgc(byte[] hash, byte[] signature, mfvgm signVerifyParameters) {
            if (hash == null) {
                throw new ArgumentNullException(nameof(hash));
            }

            if (signature == null) {
                throw new ArgumentNullException(nameof(signature));
            }

            if (signVerifyParameters == null) {
                throw new ArgumentNullException(nameof(signVerifyParameters));
            }

            // Verification needs only some key, so bucuk is enough; it generates a pair if none is
            // present.
            bucuk();
            using (var context = CreatePaddingContext(signVerifyParameters)) {
                uint status = myzmk.BCryptVerifySignature(
                    isatf,
                    context.PaddingInfo,
                    hash,
                    hash.Length,
                    signature,
                    signature.Length,
                    context.Flags);

                // These two status values are returned as a failed verification instead of being
                // passed to bfdoi.
                if (status == 0xC000A000u) {
                    return false;
                }

                if (status == 0xC000000Du) {
                    return false;
                }

                myzmk.bfdoi(status);
                return true;
            }
        }

        protected virtual byte[] eqjhq() {
            // Uses the descriptor's private export blob type; karya enforces that private material
            // is available.
            byte[] privateKey = karya(GetPrivateBlobType());
            return privateKey;
        }

        protected virtual byte[] ectkc() {
            bucuk();
            uint cbOutput;
            // Size query with a null buffer; cbOutput receives the length used to allocate the
            // buffer for the second call.
            uint cbResult =
                myzmk.BCryptExportKey(isatf, emptyKeyHandle, GetPublicBlobType(), null, 0U, out cbOutput, 0U);

            myzmk.bfdoi(cbResult);

            byte[] wrapped = new byte[(long)cbOutput];
            cbResult =
                myzmk.BCryptExportKey(isatf, emptyKeyHandle, GetPublicBlobType(), wrapped, cbOutput, out cbOutput, 0U);

            myzmk.bfdoi(cbResult);

            return wrapped;
        }

        protected virtual void fmnoh(bool disposing) {
            // Releases only the native handle; a null handle, as left on the temporary instance in
            // ubbml, is skipped.
            if (disposing && isatf != null) {
                isatf.Dispose();
            }
        }

        /// <summary>
        /// Generates a pair of KeySize bits with the descriptor's algorithm handle, lets egvel
        /// adjust the unfinalized handle (CNG accepts key properties only before
        /// BCryptFinalizeKeyPair), then marks both key flags.
        /// </summary>
        protected virtual void ydkdb(object internalParam = null) {
            int key = KeySize;
            _ = descriptor.fvkin;
            uint status = myzmk.BCryptGenerateKeyPair((myzmk.uyyiu)descriptor.qdraq, out isatf, key, 0U);
            myzmk.bfdoi(status);
            egvel(isatf, internalParam);
            uint result = myzmk.BCryptFinalizeKeyPair(isatf, 0U);
            myzmk.bfdoi(result);
            MarkPrivateKeyPresent();
        }

        /// <summary>
        /// Hook for subclasses to set properties on the key before finalization; the base does
        /// nothing.
        /// </summary>
        protected virtual void egvel(myzmk.iabsp keyHandle, object internalParam) {
        }

        /// <summary>
        /// Builds a key-agreement deriver from this instance's private key and the peer's raw
        /// public key, which mpked must turn into a CNG blob; the base mpked throws, so derivation
        /// works only where a subclass overrides it.
        /// </summary>
        protected virtual KeyMaterialDeriver ubbml(byte[] otherRawPublicKey) {
            if (otherRawPublicKey == null) {
                throw new ArgumentNullException(nameof(otherRawPublicKey));
            }

            gswje();

            byte[] importedKey = mpked(otherRawPublicKey);

            myzmk.iabsp importedKeyHandle;
            // A fresh instance from the descriptor imports the peer key; its handle is taken and
            // the field cleared so the using block's Dispose does not release it, leaving the
            // returned vpnah holding it.
            using (zsirl otherKey = brwyc.tiyti()) {
                otherKey.tyrcm(importedKey);
                importedKeyHandle = otherKey.isatf;
                otherKey.isatf = null;
            }

            return new vpnah(isatf, importedKeyHandle);
        }

        protected virtual byte[] itqtp(byte[] rgb, pnqlo parameters) {
            if (rgb == null) {
                throw new ArgumentNullException(nameof(rgb));
            }

            // Empty input gives an empty array without touching the key or CNG.
            if (rgb.Length == 0) {
                return new byte[0];
            }

            myzmk.sdemt operation = myzmk.BCryptEncrypt;
            return Transform(rgb, parameters, operation);
        }

        /// <summary>
        /// Decrypts the data using asymmetric key encryption algorithm.
        /// </summary>
        /// <param name="rgb">The cipher-text to decrypt</param>
        /// <param name="parameters">A <see cref="pnqlo"/> containing OAEP parameters to use. </param>
        /// <returns>Decrypted plain-text.</returns>
        protected byte[] cspbm(byte[] rgb, pnqlo parameters) {
            if (rgb == null) {
                throw new ArgumentNullException(nameof(rgb));
            }

            if (rgb.Length == 0) {
                return new byte[0];
            }

            myzmk.sdemt operation = myzmk.BCryptDecrypt;
            return Transform(rgb, parameters, operation);
        }

        protected virtual void sqdoy(byte[] keyMaterial, string blobTypeString) {
            // Imports a blob of the given type into isatf; the state flags are not changed here,
            // and rcang sets them after this call.
            uint status = myzmk.BCryptImportKeyPair(
                (myzmk.uyyiu)descriptor.qdraq,
                emptyKeyHandle,
                blobTypeString,
                out isatf,
                keyMaterial,
                keyMaterial.Length,
                0U);

            myzmk.bfdoi(status);
        }

        private byte[] Transform(byte[] rgb, pnqlo parameters, myzmk.sdemt operation) {
            // Checked before the padding mode, so SHA-224 is refused even when no OAEP padding is
            // requested.
            if (parameters.mkamp == HashingAlgorithmId.SHA224) {
                throw new CryptographicException("RSA/OAEP with SHA-224 is not supported for this key.");
            }

            // For OAEP (eujap.xnass) the mask-generation hash izlzw must equal the main hash
            // mkamp, since only one hash goes into the padding info.
            bool mgf1padding = parameters.zcgzg == eujap.xnass;
            if (mgf1padding) {
                if (parameters.izlzw != parameters.mkamp) {
                    throw new CryptographicException("RSA/OAEP with mismatched hash algorithms is not supported for this key.");
                }
            }

            using (vhkoy oaepInfo = mgf1padding ? new vhkoy(parameters.mkamp, parameters.feyag) : null) {
                myzmk.pksbx paddingInfo = (oaepInfo == null) ? new myzmk.pksbx(IntPtr.Zero) : (myzmk.pksbx)oaepInfo;
                // Flag 4 goes with the OAEP padding info, 2 with the zero pointer used otherwise.
                uint flags = mgf1padding ? 4U : 2U;
                // first call calculates size of buffer - call with null output data
                uint status = operation(isatf, rgb, rgb.Length, paddingInfo, null, 0, null, 0, out int outputLength, flags);
                myzmk.bfdoi(status);
                byte[] output = new byte[outputLength];

                // second call performs the operation - call with allocated output data buffer
                status = operation(isatf, rgb, rgb.Length, paddingInfo, null, 0, output, outputLength, out outputLength, flags);
                myzmk.bfdoi(status);
                // The second call can report fewer bytes than the size query, e.g. when decryption
                // removes padding, so the buffer is trimmed to the actual length.
                Array.Resize(ref output, outputLength);

                return output;
            }
        }

        protected virtual void spjpw(byte[] keyMaterial) {
            uint result = myzmk.BCryptImportKeyPair(
                (myzmk.uyyiu)descriptor.qdraq,
                emptyKeyHandle,
                GetPublicImportBlobType(),
                out isatf,
                keyMaterial,
                keyMaterial.Length,
                0U);

            // This status gets a specific import-failure message; any other status goes to bfdoi.
            if (result == 0xC000000Du) {
                throw new System.Security.Cryptography.CryptographicException("Unable to import public key.");
            }

            myzmk.bfdoi(result);
        }


        /// <summary>
        /// Fast path when a key and its private part are present. Otherwise bucuk generates a pair
        /// if no key exists, which makes the private part available; a public-only key stays
        /// without one and throws.
        /// </summary>
        protected virtual void gswje() {
            if (mscce() && mrlma) {
                return;
            }

            bucuk();
            if (!mrlma) {
                throw new InvalidOperationException("Private key not available.");
            }
        }

        /// <summary>
        /// Creates a key on demand: if neither flag is set, a new pair is generated with default
        /// parameters.
        /// </summary>
        protected virtual void bucuk() {
            txmzj();
            if (mscce()) {
                return;
            }

            ydkdb();
        }

        protected virtual bool mscce() {
            txmzj();
            // True once any key has been imported or generated.
            return xeigf || mrlma;
        }
        #endregion

        #region Private methods

        protected virtual void txmzj() {
            if (disposed) {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        internal static qinos vioul(string name) {
            // The query carries the current CryptoHelper.gzviq value, so results for one name are
            // kept apart per setting.
            AlgorithmQuery param = new AlgorithmQuery(name, CryptoHelper.gzviq);

            return supportCache(param);
        }

        internal static bool gbltt() {
            // Always false, which makes every "ecdh-" name resolve to dtkph in supportCache.
            return false;
        }

        internal static bool tjges() {
            return derivationSupport.dddus;
        }


        #endregion

        private static bool TryDeriveKeyMaterial(KeyDerivationParameters parameters) {
            // The check uses the ecdh-sha2-nistp256 descriptor; if that is missing, derivation is
            // reported as unsupported.
            ooacb descriptor = ooacb.djhbh("ecdh-sha2-nistp256", false);
            if (descriptor == null) {
                return false;
            }

            try {
                // Two new instances are used; the second creates its pair when its public key is
                // exported, and the first derives against it. A CryptographicException means
                // unsupported, while other exceptions propagate.
                using (var first = new ewmrq(descriptor)) {
                    using (var second = new ewmrq(descriptor)) {
                        byte[] secondBytes = second.cvpoa().ToBytes();
                        using (KeyMaterialDeriver deriver = first.opwbr(secondBytes)) {
                            deriver.DeriveKeyMaterial(parameters);
                            return true;
                        }
                    }
                }
            } catch (CryptographicException) {
                return false;
            }
        }

        private string GetPrivateBlobType() {
            return brwyc.witlp.isqva;
        }

        private string GetPrivateImportBlobType() {
            return brwyc.witlp.zddvw;
        }

        /// <summary>
        /// Records a key with private material, as after a private import or generation.
        /// </summary>
        private void MarkPrivateKeyPresent() {
            xeigf = true;
            mrlma = true;
        }

        private string GetPublicBlobType() {
            return brwyc.witlp.zpudr;
        }

        private string GetPublicImportBlobType() {
            return brwyc.witlp.dzxjs;
        }

        protected byte[] karya(string type) {
            // Private export needs private material and generates a pair on an instance without a
            // key.
            gswje();
            uint cbOutput;
            uint cbResult =
                myzmk.BCryptExportKey(isatf, emptyKeyHandle, type, null, 0U, out cbOutput, 0U);

            myzmk.bfdoi(cbResult);

            byte[] wrapped = new byte[(long)cbOutput];
            cbResult =
                myzmk.BCryptExportKey(isatf, emptyKeyHandle, type, wrapped, cbOutput, out cbOutput, 0U);

            myzmk.bfdoi(cbResult);

            return wrapped;
        }


        private PaddingContext CreatePaddingContext(mfvgm signVerifyParameters) {
            // xuvfu means no padding: a zero pointer and no flags, so the context owns nothing.
            if (signVerifyParameters.agcev == xuriq.xuvfu) {
                return new PaddingContext(null, IntPtr.Zero, 0);
            }

            // Checked before the mode is chosen, so SHA-224 is refused for PKCS #1 padding as well
            // as PSS.
            if (signVerifyParameters.khoig == SignatureHashAlgorithm.SHA224) {
                throw new CryptographicException("RSA/PSS with SHA-224 is not supported for this key.");
            }


            if (signVerifyParameters.agcev == xuriq.asyow) {
                // PKCS #1 padding info built from the hash and sent with flag 2; the context takes
                // ownership of the wlrla object.
                var pkcs1Info = new wlrla(signVerifyParameters.khoig);
                return new PaddingContext(pkcs1Info, pkcs1Info.eaxuv(), 2U);
            }

            // Any other mode is handled as PSS: its two hash settings must match, then dkzye
            // carries the hash and hsuvx with flag 8.
            if (signVerifyParameters.khoig != signVerifyParameters.jcjde) {
                throw new CryptographicException("RSA/PSS with mismatched hash algorithms is not supported for this key.");
            }

            var ha = new dkzye(signVerifyParameters.khoig, signVerifyParameters.hsuvx);
            return new PaddingContext(ha, ha.amwbw(), 8U);
        }

        protected virtual byte[] yrlxh(byte[] publicKey) {
            return null;
        }

        protected virtual byte[] mpked(byte[] otherRawPublicKey) {
            // The base refuses derivation; ubbml relies on an override to turn a raw public key
            // into an importable blob.
            throw new CryptographicException("Key derivation is not supported by this algorithm.");
        }
    }
}
