/*
 * Wraps a platform ECDiffieHellman instance as a cniul key for ECDH. Static methods report which
 * curves are usable, create keys from a curve or from parameters, and wrap an existing
 * AsymmetricAlgorithm. Key agreement first rebuilds the peer's encoded public key on this key's
 * curve through CreateFromPublicKey. It then either derives the raw shared secret (cjapq) or hands
 * both keys to a nested SecretAgreement, which derives keys by hash, HMAC or TLS PRF when asked.
 * Peer keys are always read with the curve id from cniul.ippyx.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class pdtjg : cniul, nyiiz, lztvm
    {
        /// <summary>
        /// Set once the platform probe in amxcg has run, whether it succeeded or threw; one flag is
        /// shared by all three brainpool curve ids.
        /// </summary>
        private static bool probed;

        /// <summary>
        /// Result of that probe; it stays false when creation threw, because the catch block leaves
        /// it unset.
        /// </summary>
        private static bool supported;


        /// <summary>
        /// The three NIST curves return true without touching the platform. The three brainpool
        /// curves return false when tmqlb.lcrtd is set and otherwise fall through to one cached
        /// probe. Any other id, or ucicw.phozm being false, gives false.
        /// </summary>
        public static bool amxcg(string curveId)
        {
            if (!ucicw.phozm)
            {
                return false;
            }

            switch (curveId)
            {
                case "1.2.840.10045.3.1.7":
                case "1.3.132.0.34":
                case "1.3.132.0.35":
                    return true;

                case "1.3.36.3.3.2.8.1.1.7":
                case "1.3.36.3.3.2.8.1.1.11":
                case "1.3.36.3.3.2.8.1.1.13":
                    if (tmqlb.lcrtd)
                    {
                        return false;
                    }
                    break;

                default:
                    return false;
            }
            // The probe runs at most once per process, and later calls reuse its outcome.
            if (pdtjg.probed)
            {
                return pdtjg.supported;
            }

            // When ucicw.cfgxt is set, the brainpool curves are marked unsupported without
            // creating any object.
            if (ucicw.cfgxt)
            {
                pdtjg.supported = false;
                pdtjg.probed = true;
                return false;
            }

            // Probes by building and disposing an ECDiffieHellman from the nrmfd.hgwkz parameters;
            // any exception means unsupported, and the finally block records that the probe ran in
            // both outcomes.
            ECParameters parameters = nrmfd.hgwkz();
            try
            {
                ECDiffieHellman.Create(parameters).Dispose();
                pdtjg.supported = true;
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                pdtjg.probed = true;
            }
        }


        /// <summary>
        /// Returns null rather than throwing when the algorithm is not ECDH, because Wrap is called
        /// with throwIfNotEcdh set to false.
        /// </summary>
        public static pdtjg jglrt(AsymmetricAlgorithm algorithm, bool ownsAlgorithm)
        {
            return pdtjg.Wrap(algorithm, false, false);
        }

        /// <summary>
        /// Casts to ECDiffieHellman; a mismatch either throws or returns null, depending on
        /// throwIfNotEcdh.
        /// </summary>
        private static pdtjg Wrap(object algorithm, bool throwIfNotEcdh, bool ownsAlgorithm)
        {
            ECDiffieHellman ecdh = algorithm as ECDiffieHellman;
            if (ecdh == null)
            {
                if (throwIfNotEcdh)
                {
                    throw new CryptographicException("ECDiffieHellman algorithm expected.");
                }
                return null;
            }

            return new pdtjg(ecdh, ownsAlgorithm);
        }

        /// <summary>
        /// Platform failures are rethrown as CryptographicException with the original as the inner
        /// exception, and the returned wrapper owns the new object.
        /// </summary>
        public static pdtjg jenum(ECCurve curve)
        {
            object algorithm;

            try
            {
                algorithm = ECDiffieHellman.Create(curve);
            }
            catch (Exception ex)
            {
                throw new CryptographicException("Unable to generate key.", ex);
            }
            return Wrap(algorithm, true, true);
        }

        /// <summary>
        /// Same as jenum but built from full parameters, so it serves private-key import and also,
        /// through CreateFromPublicKey, public-only peer keys.
        /// </summary>
        public static pdtjg hlbmk(ECParameters parameters)
        {
            object algorithm;

            try
            {
                algorithm = ECDiffieHellman.Create(parameters);

            }
            catch (Exception ex)
            {
                throw new CryptographicException("Unable to generate key.", ex);
            }
            return Wrap(algorithm, true, true);
        }

        /// <summary>
        /// Decodes the peer's bytes with nrmfd.szaqi and sets xfksu to the given curve id before
        /// converting to ECParameters, so the point is read on that curve.
        /// </summary>
        private static pdtjg CreateFromPublicKey(string curveId, byte[] publicKey)
        {

            offxf key = nrmfd.szaqi(publicKey);
            key.xfksu = curveId;

            ECParameters parameters = nrmfd.xjagl(key);
            return hlbmk(parameters);
        }

        private pdtjg(ECDiffieHellman algorithm, bool ownsAlgorithm)
            : base(algorithm, ownsAlgorithm)
        {
        }

        public override AsymmetricKeyAlgorithmId qafgx
        {
            get
            {
                return AsymmetricKeyAlgorithmId.ECDH;
            }
        }

        public override string dfznf
        {
            get
            {
                // For example, curve 1.2.840.10045.3.1.7 gives ecdh-sha2-nistp256; an unknown id
                // is appended as it stands.
                return "ecdh-sha2-" + abrsr.GetSshCurveName(base.ippyx);
            }
        }


        /// <summary>
        /// Tries the raw agreement first and, when it returns a secret, wraps it together with the
        /// hash chosen by uvwul.agiit from the algorithm name. A null secret falls back to a
        /// SecretAgreement over the platform key and the peer's rebuilt public key.
        /// </summary>
        public rnyca qwfkb(byte[] otherPublicKey)
        {
            byte[] secret = cjapq(otherPublicKey);
            if (secret != null)
            {
                return new ezblj(secret, uvwul.agiit(dfznf));
            }

            using (pdtjg other = CreateFromPublicKey(ippyx, otherPublicKey))
            {
                System.Security.Cryptography.ECDiffieHellmanPublicKey publicKey = ((System.Security.Cryptography.ECDiffieHellman)other.xqyyz).PublicKey;
                return new pdtjg.SecretAgreement((System.Security.Cryptography.ECDiffieHellman)xqyyz, publicKey);
            }
        }

        /// <summary>
        /// Computes the raw ECDH shared secret with the peer's encoded public key; the temporary
        /// peer wrapper is disposed when the call returns.
        /// </summary>
        public byte[] cjapq(byte[] otherPublicKey)
        {
            using (pdtjg dhp = pdtjg.CreateFromPublicKey(this.ippyx, otherPublicKey))
            {

                ECDiffieHellmanPublicKey ecPub = ((ECDiffieHellman)dhp.xqyyz).PublicKey;

                return ((ECDiffieHellman)this.xqyyz).DeriveRawSecretAgreement(ecPub);
            }
        }



        /// <summary>
        /// Export failures are rewrapped as CryptographicException; cniul calls this during
        /// construction to read the curve id.
        /// </summary>
        public override ECParameters dfjbv(bool includePrivateParameters)
        {
            try
            {
                return ((ECDiffieHellman)xqyyz).ExportParameters(includePrivateParameters);
            }
            catch (Exception ex)
            {
                throw new CryptographicException("Unable to export parameters.", ex);
            }
        }

        /// <summary>
        /// Defers key derivation until xheuh names the function, and keeps the local ECDH key and
        /// the peer's public key until then.
        /// </summary>
        private class SecretAgreement : rnyca
        {
            public SecretAgreement(System.Security.Cryptography.ECDiffieHellman dh, ECDiffieHellmanPublicKey otherPublicKey)
            {
                if (dh == null)
                {
                    throw new ArgumentNullException("dh");
                }
                if (otherPublicKey == null)
                {
                    throw new ArgumentNullException("otherPublicKey");
                }
                algorithm = dh;
                this.otherPublicKey = otherPublicKey;
            }

            /// <summary>
            /// Selects the platform derivation by peztc. HASH and HMAC take the hash name from
            /// smjeh, with xfsrg as secret prepend and jqvwy as secret append, and HMAC also takes
            /// its key from kxafi. TLS_PRF passes vcrua as label and qiyls as seed.
            /// </summary>
            public override byte[] xheuh(fkjmx parameters)
            {
                if (parameters == null)
                {
                    throw new ArgumentNullException("parameters");
                }

                switch (parameters.peztc)
                {
                    case "HASH":
                        {
                            return algorithm.DeriveKeyFromHash(otherPublicKey, new System.Security.Cryptography.HashAlgorithmName(parameters.smjeh.ToString()), parameters.xfsrg, parameters.jqvwy);
                        }
                    case "HMAC":
                        {
                            return algorithm.DeriveKeyFromHmac(otherPublicKey, new System.Security.Cryptography.HashAlgorithmName(parameters.smjeh.ToString()), parameters.kxafi, parameters.xfsrg, parameters.jqvwy);
                        }
                    case "TLS_PRF":
                        {
                            // TLS_PRF is served only when raovz is 770 or 0; other values break
                            // out to the NotSupportedException below, as do unknown peztc names.
                            if (parameters.raovz == 770 || parameters.raovz == 0)
                            {
                                return algorithm.DeriveKeyTls(otherPublicKey, parameters.vcrua, parameters.qiyls);
                            }
                            break;
                        }
                }

                throw new NotSupportedException("Key derivation function not supported.");
            }


            /// <summary>
            /// Besides running base.doghm, disposing also releases the peer public key held by this
            /// agreement.
            /// </summary>
            internal override void doghm(bool disposing)
            {
                base.doghm(disposing);

                if (disposing)
                {
                    otherPublicKey.Dispose();
                }
            }


            private readonly System.Security.Cryptography.ECDiffieHellman algorithm;
            private readonly System.Security.Cryptography.ECDiffieHellmanPublicKey otherPublicKey;
        }
    }
}
