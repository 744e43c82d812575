/*
 * Derives key material from a secret agreed between the stored private and public key handles
 * through Windows CNG. DeriveKeyMaterial picks one of four derivation functions by the requested
 * function name. Each branch first runs BCryptSecretAgreement through AgreeSecret, then packs the
 * optional inputs into an array sized in advance, and passes it to DeriveKey. DeriveKey calls
 * BCryptDeriveKey twice: once to learn the output size and once to fill it. The last agreed secret
 * is also kept in secretHandle.
 */
using System;
using System.Security.Cryptography;
using ParameterList = Rebex.Utils.LightList<przdo.pxgnu, Rebex.Utils.NullStorageAllocator<przdo.pxgnu>>;
using KeyMaterialDeriver = Rebex.Security.Cryptography.KeyMaterialDeriver;
using KeyDerivationParameters = Rebex.Security.Cryptography.KeyDerivationParameters;

namespace przdo
{
    class mqewh : KeyMaterialDeriver
    {
        /// <summary>
        /// Both handles are taken as given. Dispose releases only the public one, through
        /// ReleasePublicKey, so the private key handle stays with whoever passed it in.
        /// </summary>
        readonly ubmwx.gtemk privateKeyHandle;
        readonly ubmwx.gtemk publicKeyHandle;

        /// <summary>
        /// Holds the secret from the latest AgreeSecret call. Each derive method disposes that same
        /// handle when its using block ends.
        /// </summary>
        ubmwx.rtscn secretHandle;

        public mqewh(ubmwx.gtemk privateKeyHandle, ubmwx.gtemk publicKeyHandle) {
            this.privateKeyHandle = privateKeyHandle;
            this.publicKeyHandle = publicKeyHandle;
        }

        private void ReleasePublicKey() => publicKeyHandle.Dispose();

        internal override void Dispose(bool disposing) {
            if (disposing) {
                ReleasePublicKey();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Compares the requested name against four fixed strings in order. Any other name,
        /// including null, ends in a CryptographicException.
        /// </summary>
        public override byte[] DeriveKeyMaterial(KeyDerivationParameters key) {
            string kdf = key.KeyDerivationFunction;

            if (kdf == bg.ck(13690)) {
                return DeriveHash(key);
            }

            if (kdf == bg.ck(13640)) {
                return DeriveHmac(key);
            }

            if (kdf == bg.ck(61711)) {
                return DeriveTlsPrf(key);
            }

            if (kdf == bg.ck(13645)) {
                return DeriveRawSecret();
            }

            throw new CryptographicException(bg.ck(64801));
        }

        private byte[] DeriveRawSecret() {
            using (ubmwx.rtscn secret = AgreeSecret()) {
                return DeriveKey(Memory<pxgnu>.Empty, secret, bg.ck(13645));
            }
        }

        private byte[] DeriveHmac(KeyDerivationParameters key) {
            using (ubmwx.rtscn secret = AgreeSecret()) {
                bool hasHmacKey = key.HmacKey != null && key.HmacKey.Length != 0;
                // Each Count term is 0 or 1 and matches exactly one Add call below, so the array
                // is filled with no empty slots. For example, a hash algorithm, no prepend, an
                // append and an HMAC key give 1+0+1+1 = 3.
                int count = CountHashAlgorithm(key) + CountPrepend(key) + CountAppend(key) + Count(hasHmacKey);
                if (count == 0) {
                    return DeriveKey(Memory<pxgnu>.Empty, secret, bg.ck(13690));
                }

                pxgnu[] parameters = new pxgnu[count];
                ParameterList list = Rebex.Utils.LightListFactory.CreateLightList(new Rebex.ArrayView<pxgnu>(parameters));
                AddHashAlgorithm(key, ref list);
                AddPrepend(key, ref list);
                AddAppend(key, ref list);
                if (hasHmacKey) {
                    pxgnu hmacKey = new pxgnu(ubmwx.sahra.nedcw, key.HmacKey);
                    list.Add(hmacKey);
                }

                return DeriveKey(parameters, secret, bg.ck(13640));
            }
        }

        private byte[] DeriveTlsPrf(KeyDerivationParameters key) {
            // Label and seed are both required, and a null or empty one throws before any secret
            // is agreed.
            if (key.Label == null || key.Label.Length == 0) {
                throw new CryptographicException(bg.ck(64970));
            }

            if (key.Seed == null || key.Seed.Length == 0) {
                throw new CryptographicException(bg.ck(65018));
            }

            using (ubmwx.rtscn secret = AgreeSecret()) {
                bool hasProtocol = key.Version != 0;
                // The 2 covers label and seed, which are always added. A Version of 0 means no
                // protocol parameter is sent.
                int count = 2 + CountHashAlgorithm(key) + Count(hasProtocol);

                pxgnu[] parameters = new pxgnu[count];
                ParameterList list = Rebex.Utils.LightListFactory.CreateLightList(new Rebex.ArrayView<pxgnu>(parameters));
                pxgnu label = new pxgnu(ubmwx.sahra.yshqr, key.Label);
                list.Add(label);
                pxgnu seed = new pxgnu(ubmwx.sahra.lvtcf, key.Seed);
                list.Add(seed);
                if (hasProtocol) {
                    pxgnu protocol = new pxgnu(ubmwx.sahra.tmfcm, (object)key.Version);
                    list.Add(protocol);
                }
                AddHashAlgorithm(key, ref list);

                return DeriveKey(parameters, secret, bg.ck(61711));
            }
        }

        private int Count(bool present) {
            return present ? 1 : 0;
        }

        /// <summary>
        /// An empty parameter set creates no hdkeu and uses the shared hdkeu.dpsin descriptor
        /// instead.
        /// </summary>
        private static byte[] DeriveKey(Memory<pxgnu> parameters, ubmwx.rtscn secret, string kdf) {
            using (hdkeu buffers = parameters.IsEmpty ? null : new hdkeu(parameters)) {
                ubmwx.myqez descriptor = buffers != null ? buffers.qsvyj() : hdkeu.dpsin;

                // The first call passes no output buffer, so CNG reports the needed size in
                // length. The second call fills an array of that size.
                Check(ubmwx.BCryptDeriveKey(secret, kdf, ref descriptor, null, 0, out uint length, 0));
                byte[] output = new byte[length];
                Check(ubmwx.BCryptDeriveKey(secret, kdf, ref descriptor, output, length, out length, 0));

                return output;
            }
        }

        private byte[] DeriveHash(KeyDerivationParameters key) {
            using (ubmwx.rtscn secret = AgreeSecret()) {
                // With a hash algorithm and a non-empty SecretAppend but no prepend, count is
                // 1+0+1 = 2, and the list gets the hash name and then the append value. With none
                // of them, no parameters are passed at all.
                int count = CountHashAlgorithm(key) + CountPrepend(key) + CountAppend(key);
                if (count == 0) {
                    return DeriveKey(Memory<pxgnu>.Empty, secret, bg.ck(13690));
                }

                pxgnu[] parameters = new pxgnu[count];
                ParameterList list = Rebex.Utils.LightListFactory.CreateLightList(new Rebex.ArrayView<pxgnu>(parameters));
                AddHashAlgorithm(key, ref list);
                AddPrepend(key, ref list);
                AddAppend(key, ref list);

                return DeriveKey(parameters, secret, bg.ck(13690));
            }
        }

        private int CountAppend(KeyDerivationParameters key) {
            return key.SecretAppend != null && key.SecretAppend.Length != 0 ? 1 : 0;
        }

        private int CountPrepend(KeyDerivationParameters key) {
            return key.SecretPrepend != null && key.SecretPrepend.Length != 0 ? 1 : 0;
        }

        /// <summary>
        /// Any non-default HashAlgorithm counts, and AddHashAlgorithm passes its ToString() text as
        /// the parameter value.
        /// </summary>
        private int CountHashAlgorithm(KeyDerivationParameters key) {
            return key.HashAlgorithm != default ? 1 : 0;
        }

        private static void AddAppend(KeyDerivationParameters key, ref ParameterList list) {
            if (key.SecretAppend != null && key.SecretAppend.Length != 0) {
                pxgnu append = new pxgnu(ubmwx.sahra.wtzny, key.SecretAppend);
                list.Add(append);
            }
        }

        private static void AddPrepend(KeyDerivationParameters key, ref ParameterList list) {
            if (key.SecretPrepend != null && key.SecretPrepend.Length != 0) {
                pxgnu prepend = new pxgnu(ubmwx.sahra.eacmp, key.SecretPrepend);
                list.Add(prepend);
            }
        }

        private static void AddHashAlgorithm(KeyDerivationParameters key, ref ParameterList list) {
            if (key.HashAlgorithm != default) {
                pxgnu hashAlgorithm = new pxgnu(ubmwx.sahra.ynxsx, key.HashAlgorithm.ToString());
                list.Add(hashAlgorithm);
            }
        }

        /// <summary>
        /// Hands every CNG status in this class to ubmwx.hwjqn, so all native calls share one
        /// result-handling path.
        /// </summary>
        private static void Check(uint status) {
            ubmwx.hwjqn(status);
        }

        /// <summary>
        /// Runs a fresh agreement on each call, so every derivation gets its own secret handle,
        /// which the caller disposes.
        /// </summary>
        private ubmwx.rtscn AgreeSecret() {
            Check(ubmwx.BCryptSecretAgreement(privateKeyHandle, publicKeyHandle, out secretHandle, 0));
            return secretHandle;
        }
    }
}
