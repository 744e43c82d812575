/*
 * Wraps a CNG (BCrypt) asymmetric key handle for the algorithm described by an rdrqi. A key is
 * either imported from a public or private blob or generated on first use: operations that need a
 * key call oxmhk or mehza, which generate a pair when none is loaded. Two flags record whether any
 * key is present and whether it includes the private part. Signing, verification, RSA encryption
 * and key agreement all pass through the single handle. Most native calls use two passes, one to
 * get the size and one to fill the buffer. Static members hold a support check and one-time probes
 * of key agreement and key derivation.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using AlgorithmSupport = Rebex.Security.AlgorithmSupport;

namespace przdo {
    internal abstract class jsxqw : IDisposable, ehhym {
        /// <summary>
        /// Null until a key is imported or generated; each import or generation overwrites it
        /// through an out parameter. Ownership can be moved to another object, as azrab does with a
        /// peer's handle.
        /// </summary>
        private ubmwx.gtemk keyHandle;
        private readonly int keySize;
        private readonly string algorithmName;
        /// <summary>
        /// Starts as ResolveSupport; the delegate returned by lwknm.blmsh replaces it, and undyd
        /// calls that result.
        /// </summary>
        private static readonly Func<SupportQuery, AlgorithmSupport> supportResolver;
        /// <summary>
        /// ExecutionAndPublication runs each probe at most once across threads and caches its
        /// result, including false.
        /// </summary>
        private static readonly Lazy<bool> keyAgreementSupported;
        private static readonly Lazy<bool> keyDerivationSupported;
        /// <summary>
        /// Default handle passed as the key argument of every import and export, so no other key
        /// takes part in handling the blob.
        /// </summary>
        private static readonly ubmwx.gtemk emptyKeyHandle;
        private bool disposed;
        private bool hasPrivateKey;
        /// <summary>
        /// Set by both public and private loads; hasPrivateKey is true only after a private import
        /// or generation.
        /// </summary>
        private bool hasKey;
        /// <summary>
        /// A copy of the last private blob given to hvnwd; a public import clears it.
        /// </summary>
        private byte[] privateKeyBlob;
        private rdrqi algorithm;
        private readonly ffsok keyFormatter;
        public abstract bool czgvy(rsjjs parameters);
        /// <summary>
        /// The resolver field is set before it is wrapped, because lwknm.blmsh receives it as
        /// input.
        /// </summary>
        static jsxqw() {
            supportResolver = ResolveSupport;
            supportResolver = lwknm.blmsh(supportResolver);
            keyAgreementSupported = new Lazy<bool>(TestKeyAgreement, LazyThreadSafetyMode.ExecutionAndPublication);
            keyDerivationSupported = new Lazy<bool>(TestKeyDerivation, LazyThreadSafetyMode.ExecutionAndPublication);
            emptyKeyHandle = new ubmwx.gtemk();
        }
        /// <summary>
        /// Name, key size and formatter are read once from the descriptor and stay fixed for the
        /// object's life.
        /// </summary>
        protected jsxqw(rdrqi about) {
            if (about == null) {
                throw new ArgumentNullException(bg.ck(62374));
            }
            algorithm = about;
            algorithmName = about.urcvl.lmuka;
            keySize = about.gyqzs.pkvim.kqrit;
            keyFormatter = about.gyqzs.whbgx;
        }
        /// <summary>
        /// Every accessor and operation calls plczf first, so any use after Dispose throws
        /// ObjectDisposedException.
        /// </summary>
        public rdrqi mjzxe {
            get {
                plczf();
                return algorithm;
            }
            private set {
                plczf();
                algorithm = value;
            }
        }
        public virtual AsymmetricKeyAlgorithmId tdogy {
            get {
                plczf();
                return mjzxe.zeuqp;
            }
        }
        public virtual string plgvy {
            get {
                plczf();
                return algorithmName;
            }
        }
        public virtual int KeySize {
            get {
                plczf();
                return keySize;
            }
        }
        public virtual ffsok evvzf {
            get {
                plczf();
                return keyFormatter;
            }
        }
        protected virtual bool gnmem {
            get {
                plczf();
                return hasKey;
            }
            private set {
                plczf();
                hasKey = value;
            }
        }
        protected virtual bool uhxwv {
            get {
                plczf();
                return hasPrivateKey;
            }
            private set {
                plczf();
                hasPrivateKey = value;
            }
        }
        protected virtual byte[] nhemg {
            get {
                plczf();
                return privateKeyBlob;
            }
            set {
                plczf();
                privateKeyBlob = value;
            }
        }
        /// <summary>
        /// A key can be loaded only into an empty instance: if any key is present, including one
        /// generated on an earlier call, tdcqt throws.
        /// </summary>
        public virtual void vkgny(byte[] publicBlob) {
            plczf();
            if (lghmv()) {
                tdcqt();
            }
            jqtrc(publicBlob);
        }
        /// <summary>
        /// The clone is stored only after jgbzk succeeds, so a failed import changes neither the
        /// stored blob nor the flags.
        /// </summary>
        public virtual void hvnwd(byte[] privateBlob) {
            plczf();
            if (lghmv()) {
                tdcqt();
            }
            jgbzk(privateBlob);
            nhemg = (byte[]) privateBlob.Clone();
            MarkPrivateKeyLoaded();
        }
        /// <summary>
        /// The formatter converts the structured private key info into a native blob, which then
        /// takes the same path as hvnwd.
        /// </summary>
        public virtual void keqrw(bbaen privateKeyInfo) {
            plczf();
            hvnwd(evvzf.rlfio(privateKeyInfo));
        }
        public virtual bool crzzt(RsaEncryptionParameters parameters) {
            return false;
        }
        /// <summary>
        /// pacpb runs before the flag is set, so it can still use members guarded by plczf.
        /// </summary>
        public void Dispose() {
            pacpb(true);
            disposed = true;
        }
        /// <summary>
        /// Same load-once rule as vkgny; the formatter converts publicKeyInfo to a native blob
        /// first.
        /// </summary>
        public virtual void kxexs(ltojo publicKeyInfo) {
            plczf();
            if (lghmv()) {
                tdcqt();
            }
            byte[] blob = evvzf.ppuhj(publicKeyInfo);
            jqtrc(blob);
        }
        /// <summary>
        /// zkfbh calls oxmhk, so on an instance with no key this first generates a new pair and
        /// then exports its public half.
        /// </summary>
        public virtual ltojo ngtvv() {
            plczf();
            byte[] blob = zkfbh();
            return evvzf.ojlfv(blob);
        }
        /// <summary>
        /// ourrh requires a private key through mehza; an instance with no key generates one, while
        /// a public-only instance throws.
        /// </summary>
        public virtual bbaen uqanr(bool includePrivateParameters) {
            plczf();
            byte[] blob = ourrh();
            return evvzf.znuuv(blob);
        }
        public virtual CspParameters frxus() {
            plczf();
            return null;
        }
        /// <summary>
        /// The import runs first, so if it throws the flags and stored blob stay unchanged. After
        /// success, the instance is marked as holding a public key only.
        /// </summary>
        protected void jqtrc(byte[] c) {
            llyiw(c);
            nhemg = null;
            gnmem = true;
            uhxwv = false;
        }
        /// <summary>
        /// mehza ensures a private key is present, generating one if no key exists. The padding
        /// object is disposed in finally, so its native memory is released even when signing fails.
        /// </summary>
        protected virtual byte[] vxhrw(byte[] hash, rsjjs parameters) {
            if (hash == null) {
                throw new ArgumentNullException(bg.ck(32400));
            }
            if (parameters == null) {
                throw new ArgumentNullException(bg.ck(61530));
            }
            mehza();
            PaddingInfo padding = CreateSignaturePadding(parameters);
            try {
                int pcbResult;
                // First pass with a null output buffer only reports the signature length in
                // pcbResult.
                uint status = ubmwx.BCryptSignHash(keyHandle, padding.Pointer, hash, hash.Length, null, 0, out pcbResult, padding.Flags);
                ubmwx.hwjqn(status);
                byte[] pbOutput = new byte[pcbResult];
                // Second pass fills a buffer of exactly that length.
                ubmwx.hwjqn(ubmwx.BCryptSignHash(keyHandle, padding.Pointer, hash, hash.Length, pbOutput, pbOutput.Length, out pcbResult, padding.Flags));
                return pbOutput;
            }
            finally {
                if (padding != null) {
                    ((IDisposable) padding).Dispose();
                }
            }
        }
        /// <summary>
        /// Uses oxmhk, not mehza, so a public key is enough to verify.
        /// </summary>
        protected virtual bool vklkm(byte[] hash, byte[] signature, rsjjs parameters) {
            if (hash == null) {
                throw new ArgumentNullException(bg.ck(32400));
            }
            if (signature == null) {
                throw new ArgumentNullException(bg.ck(32405));
            }
            if (parameters == null) {
                throw new ArgumentNullException(bg.ck(61530));
            }
            oxmhk();
            PaddingInfo padding = CreateSignaturePadding(parameters);
            try {
                uint status = ubmwx.BCryptVerifySignature(keyHandle, padding.Pointer, hash, hash.Length, signature, signature.Length, padding.Flags);
                // These two status codes are reported as a false result instead of being passed to
                // ubmwx.hwjqn like every other status.
                if (status == 0xC000A000u) {
                    return false;
                }
                if (status == 0xC000000Du) {
                    return false;
                }
                ubmwx.hwjqn(status);
                return true;
            }
            finally {
                if (padding != null) {
                    ((IDisposable) padding).Dispose();
                }
            }
        }
        protected virtual byte[] ourrh() {
            return ExportPrivateBlob();
        }
        /// <summary>
        /// Two passes, size and then fill, with the public export blob type taken from the
        /// algorithm descriptor.
        /// </summary>
        protected virtual byte[] zkfbh() {
            oxmhk();
            uint cbOutput;
            uint status = ubmwx.BCryptExportKey(keyHandle, emptyKeyHandle, GetPublicExportBlobType(), null, 0, out cbOutput, 0);
            ubmwx.hwjqn(status);
            byte[] blob = new byte[(int) cbOutput];
            ubmwx.hwjqn(ubmwx.BCryptExportKey(keyHandle, emptyKeyHandle, GetPublicExportBlobType(), blob, cbOutput, out cbOutput, 0));
            return blob;
        }
        /// <summary>
        /// The handle is null when no key was ever made or when its ownership was moved away, so it
        /// is skipped then.
        /// </summary>
        protected virtual void pacpb(bool disposing) {
            if (disposing && keyHandle != null) {
                keyHandle.Dispose();
            }
        }
        /// <summary>
        /// Generates a pair of KeySize bits on the provider from algorithm.midfm. The ehwix hook
        /// runs between generation and BCryptFinalizeKeyPair, the only point where key properties
        /// can still be set. oxmhk passes null as p0.
        /// </summary>
        protected virtual void kvikd(object p0 = null) {
            uint status = ubmwx.BCryptGenerateKeyPair((ubmwx.pneyq) algorithm.midfm, out keyHandle, KeySize, 0);
            ubmwx.hwjqn(status);
            ehwix(keyHandle, p0);
            ubmwx.hwjqn(ubmwx.BCryptFinalizeKeyPair(keyHandle, 0));
            MarkPrivateKeyLoaded();
        }
        /// <summary>
        /// No-op by default; subclasses override it to configure the key before finalization.
        /// </summary>
        protected virtual void ehwix(ubmwx.gtemk p0, object p1) {
        }
        /// <summary>
        /// Needs this instance's private key. smvys turns the peer key into a public blob (the base
        /// version throws). A temporary peer instance imports that blob, and its handle is taken by
        /// nulling peer.keyHandle, so the peer's Dispose does not free it. mqewh then receives both
        /// handles.
        /// </summary>
        protected virtual KeyMaterialDeriver azrab(byte[] peerPublicKey) {
            if (peerPublicKey == null) {
                throw new ArgumentNullException(bg.ck(61519));
            }
            mehza();
            byte[] publicKeyBlob = smvys(peerPublicKey);
            ubmwx.gtemk peerHandle;
            using (jsxqw peer = mjzxe.vuavi()) {
                peer.vkgny(publicKeyBlob);
                peerHandle = peer.keyHandle;
                peer.keyHandle = null;
            }
            return new mqewh(keyHandle, peerHandle);
        }
        /// <summary>
        /// Empty input returns an empty array without any native call.
        /// </summary>
        protected virtual byte[] opgty(byte[] data, RsaEncryptionParameters parameters) {
            if (data == null) {
                throw new ArgumentNullException(bg.ck(31870));
            }
            if (data.Length == 0) {
                return new byte[0];
            }
            // Converting a method group allocates a delegate each time; caching it reuses one
            // instance after the first call.
            ubmwx.bhcgr encrypt = DelegateCache.Encrypt ?? (DelegateCache.Encrypt = ubmwx.BCryptEncrypt);
            return Transform(data, parameters, encrypt);
        }
        protected byte[] bbqmh(byte[] data, RsaEncryptionParameters parameters) {
            if (data == null) {
                throw new ArgumentNullException(bg.ck(31870));
            }
            if (data.Length == 0) {
                return new byte[0];
            }
            ubmwx.bhcgr decrypt = DelegateCache.Decrypt ?? (DelegateCache.Decrypt = ubmwx.BCryptDecrypt);
            return Transform(data, parameters, decrypt);
        }
        protected virtual void jgbzk(byte[] privateBlob) {
            ubmwx.hwjqn(ubmwx.BCryptImportKeyPair((ubmwx.pneyq) algorithm.midfm, emptyKeyHandle, GetPrivateImportBlobType(), out keyHandle, privateBlob, privateBlob.Length, 0));
        }
        /// <summary>
        /// SHA224 is rejected. OAEP requires the mask hash to equal the main hash and passes a
        /// hash/label structure. Other padding passes a zero pointer. The flag is 4 for OAEP and 2
        /// otherwise.
        /// </summary>
        private byte[] Transform(byte[] data, RsaEncryptionParameters parameters, ubmwx.bhcgr cryptFunction) {
            if (parameters.HashAlgorithm == HashingAlgorithmId.SHA224) {
                throw new CryptographicException(bg.ck(61565));
            }
            bool oaep = parameters.Padding == upfup.aaxnz;
            HashInfo oaepInfo;
            if (oaep) {
                if (parameters.MaskHashAlgorithm != parameters.HashAlgorithm) {
                    throw new CryptographicException(bg.ck(61494));
                }
                oaepInfo = new HashInfo(parameters.HashAlgorithm, parameters.Label);
            } else {
                oaepInfo = null;
            }
            byte[] pbOutput;
            try {
                ubmwx.gzpil pPaddingInfo = oaepInfo != null ? ((ubmwx.gzpil) oaepInfo) : new ubmwx.gzpil(nint.Zero);
                uint flags = (uint) (oaep ? 4 : 2);
                int pcbResult;
                ubmwx.hwjqn(cryptFunction(keyHandle, data, data.Length, pPaddingInfo, null, 0, null, 0, out pcbResult, flags));
                pbOutput = new byte[pcbResult];
                ubmwx.hwjqn(cryptFunction(keyHandle, data, data.Length, pPaddingInfo, null, 0, pbOutput, pcbResult, out pcbResult, flags));
                // The second call may report fewer bytes than the first call estimated, so the
                // buffer is trimmed to the reported length.
                Array.Resize(ref pbOutput, pcbResult);
            }
            finally {
                if (oaepInfo != null) {
                    ((IDisposable) oaepInfo).Dispose();
                }
            }
            return pbOutput;
        }
        protected virtual void llyiw(byte[] publicBlob) {
            ubmwx.hwjqn(ubmwx.BCryptImportKeyPair((ubmwx.pneyq) algorithm.midfm, emptyKeyHandle, GetPublicImportBlobType(), out keyHandle, publicBlob, publicBlob.Length, 0));
        }
        /// <summary>
        /// Trace: a private key is present, so it returns at once. No key: oxmhk generates a pair,
        /// so the check passes. A public key only: oxmhk does nothing and the exception is thrown.
        /// </summary>
        protected virtual void mehza() {
            if (lghmv() && uhxwv) {
                return;
            }
            oxmhk();
            if (!uhxwv) {
                throw new InvalidOperationException(bg.ck(61694));
            }
        }
        /// <summary>
        /// Generates a pair only when nothing is loaded; it never replaces a public-only key.
        /// </summary>
        protected virtual void oxmhk() {
            plczf();
            if (!lghmv()) {
                kvikd(null);
            }
        }
        /// <summary>
        /// True when either a public or a private key has been loaded or generated.
        /// </summary>
        protected virtual bool lghmv() {
            plczf();
            if (!gnmem) {
                return uhxwv;
            }
            return true;
        }
        protected virtual void plczf() {
            if (disposed) {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }
        private string GetPrivateExportBlobType() {
            return mjzxe.gyqzs.lecso;
        }
        private string GetPrivateImportBlobType() {
            return mjzxe.gyqzs.xgrbq;
        }
        private void MarkPrivateKeyLoaded() {
            gnmem = true;
            uhxwv = true;
        }
        private string GetPublicExportBlobType() {
            return mjzxe.gyqzs.lfavc;
        }
        private string GetPublicImportBlobType() {
            return mjzxe.gyqzs.pmbrg;
        }
        private byte[] ExportPrivateBlob() {
            mehza();
            uint cbOutput;
            uint status = ubmwx.BCryptExportKey(keyHandle, emptyKeyHandle, GetPrivateExportBlobType(), null, 0, out cbOutput, 0);
            ubmwx.hwjqn(status);
            byte[] blob = new byte[(int) cbOutput];
            ubmwx.hwjqn(ubmwx.BCryptExportKey(keyHandle, emptyKeyHandle, GetPrivateExportBlobType(), blob, cbOutput, out cbOutput, 0));
            return blob;
        }
        /// <summary>
        /// A Padding value of -1 yields an empty PaddingInfo with a zero pointer and zero flags;
        /// this is checked before the SHA224 rejection, so that case never throws. hgueb.phvmj
        /// selects a hash-only structure with flag 2. Any other padding uses a salted structure
        /// with flag 8, which requires the mask hash to equal the hash.
        /// </summary>
        private PaddingInfo CreateSignaturePadding(rsjjs parameters) {
            if ((int) parameters.Padding == -1) {
                return new PaddingInfo(null, nint.Zero, 0u);
            }
            if (parameters.HashAlgorithm == SignatureHashAlgorithm.SHA224) {
                throw new CryptographicException(bg.ck(61582));
            }
            if (parameters.Padding == hgueb.phvmj) {
                SignatureHashInfo pkcs1Padding = new SignatureHashInfo(parameters.HashAlgorithm);
                return new PaddingInfo(pkcs1Padding, pkcs1Padding.GetNativePointer(), 0x00000002u);
            }
            if (parameters.HashAlgorithm != parameters.MaskHashAlgorithm) {
                throw new CryptographicException(bg.ck(61762));
            }
            SignatureInfo pssPadding = new SignatureInfo(parameters.HashAlgorithm, parameters.SaltLength);
            return new PaddingInfo(pssPadding, pssPadding.GetNativePointer(), 0x00000008u);
        }
        /// <summary>
        /// Returns None when nlgdm.yghyc is false or rdrqi.hbtgb does not know the name. Names with
        /// one particular prefix drop to Partial if the key agreement probe fails. Everything else
        /// is Full.
        /// </summary>
        private static AlgorithmSupport ResolveSupport(SupportQuery query) {
            if (!nlgdm.yghyc) {
                return AlgorithmSupport.None;
            }
            string name = query.Name;
            if (rdrqi.hbtgb(name, false) == null) {
                return AlgorithmSupport.None;
            }
            if (name.StartsWith(bg.ck(61701), StringComparison.Ordinal)) {
                if (!cohob()) {
                    return AlgorithmSupport.Partial;
                }
            }
            return AlgorithmSupport.Full;
        }
        private static bool TestKeyAgreement() {
            return RunKeyAgreementTest(new KeyDerivationParameters {
                KeyDerivationFunction = bg.ck(13645)
            });
        }
        private static bool TestKeyDerivation() {
            return RunKeyAgreementTest(new KeyDerivationParameters {
                KeyDerivationFunction = bg.ck(61711),
                Version = 0x0303,
                HashAlgorithm = HashingAlgorithmId.SHA256,
                Label = qhzro.evpra.GetBytes(bg.ck(61751)),
                Seed = nlgdm.gpdqm(0x00000020)
            });
        }
        /// <summary>
        /// Looks up one fixed algorithm and returns false if it is unavailable. Two instances
        /// generate keys lazily: the second when its public key is exported, the first when it
        /// derives with that key. Only CryptographicException counts as unsupported; other
        /// exceptions propagate out of the Lazy.
        /// </summary>
        private static bool RunKeyAgreementTest(KeyDerivationParameters parameters) {
            rdrqi testAlgorithm = rdrqi.hbtgb(bg.ck(8082), false);
            if (testAlgorithm == null) {
                return false;
            }
            try {
                using (xuaei first = new xuaei(testAlgorithm)) {
                    using (xuaei second = new xuaei(testAlgorithm)) {
                        byte[] publicKeyBlob = second.ngtvv().uhlsp();
                        using (KeyMaterialDeriver agreement = first.tofbg(publicKeyBlob)) {
                            agreement.DeriveKeyMaterial(parameters);
                            return true;
                        }
                    }
                }
            }
            catch (CryptographicException) {
                return false;
            }
        }
        /// <summary>
        /// Returns null when the key agreement probe failed. Otherwise the derived secret's bytes
        /// are reversed in place before it is returned.
        /// </summary>
        protected virtual byte[] slxel(byte[] peerPublicKey) {
            if (!cohob()) {
                return null;
            }
            using (KeyMaterialDeriver agreement = azrab(peerPublicKey)) {
                KeyDerivationParameters parameters = new KeyDerivationParameters { KeyDerivationFunction = bg.ck(13645) };
                byte[] secret = agreement.DeriveKeyMaterial(parameters);
                Array.Reverse(secret);
                return secret;
            }
        }
        /// <summary>
        /// Subclasses that support key agreement override this to turn a peer key into a public
        /// import blob.
        /// </summary>
        protected virtual byte[] smvys(byte[] peerPublicKey) {
            throw new CryptographicException(bg.ck(61742));
        }
        /// <summary>
        /// The query pairs the name with the current value of nlgdm.xmtxv, so the same name can
        /// resolve differently when that value differs.
        /// </summary>
        internal static AlgorithmSupport undyd(string name) {
            SupportQuery query = new SupportQuery(name, nlgdm.xmtxv);
            return supportResolver(query);
        }
        internal static bool cohob() {
            return keyAgreementSupported.Value;
        }
        internal static bool dhugp() {
            return keyDerivationSupported.Value;
        }
        /// <summary>
        /// Always throws; callers use it when a key is already loaded.
        /// </summary>
        protected static void tdcqt() {
            throw new InvalidOperationException(bg.ck(61589));
        }
        /// <summary>
        /// Value-equal on Name (ordinal) and Flag. GetHashCode combines the same two fields, so
        /// equal queries get equal hashes.
        /// </summary>
        private class SupportQuery : IEquatable<SupportQuery> {
            public SupportQuery(string name, bool flag) {
                Name = name;
                Flag = flag;
            }
            public string Name {
                get;
                set;
            }
            public bool Flag {
                get;
                set;
            }
            public bool Equals(SupportQuery other) {
                if (other is null) {
                    return false;
                }
                if (ReferenceEquals(this, other)) {
                    return true;
                }
                if (string.Equals(Name, other.Name)) {
                    return Flag == other.Flag;
                }
                return false;
            }
            public override bool Equals(object obj) {
                if (obj is null) {
                    return false;
                }
                if (ReferenceEquals(this, obj)) {
                    return true;
                }
                if (obj.GetType() != GetType()) {
                    return false;
                }
                return Equals((SupportQuery) obj);
            }
            public override int GetHashCode() {
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ Flag.GetHashCode();
            }
            /// <summary>
            /// The two-argument Equals here is object.Equals, which handles nulls and then calls
            /// the overridden Equals(object); it does not recurse.
            /// </summary>
            public static bool operator ==(SupportQuery left, SupportQuery right) {
                return Equals(left, right);
            }
            public static bool operator !=(SupportQuery left, SupportQuery right) {
                return !Equals(left, right);
            }
        }
        /// <summary>
        /// Pairs a native pointer with the managed object that owns the memory behind it. Dispose
        /// frees the owner once and zeroes the pointer. With no owner, as in the no-padding case,
        /// it does nothing.
        /// </summary>
        private class PaddingInfo : IDisposable {
            public PaddingInfo(IDisposable owner, nint pointer, uint flags) {
                Owner = owner;
                Pointer = pointer;
                Flags = flags;
            }
            public uint Flags {
                get;
                private set;
            }
            public nint Pointer {
                get;
                private set;
            }
            private IDisposable Owner {
                get;
                set;
            }
            public void Dispose() {
                if (Owner != null) {
                    Owner.Dispose();
                    Owner = null;
                    Pointer = nint.Zero;
                }
            }
        }
        private static class DelegateCache {
            public static ubmwx.bhcgr Encrypt;
            public static ubmwx.bhcgr Decrypt;
        }
    }
}
