/*
 * Wraps a platform ECDsa instance as a cniul key that signs and verifies precomputed hashes.
 * Static members decide which curves are usable, caching one platform probe, and they also create
 * keys from a curve or from parameters and adapt an existing AsymmetricAlgorithm. Signing and
 * verifying accept only the padding value wcutg.ejmjq and throw for any other value.
 * GetSshCurveName supplies the name suffix, and the ECDH wrapper uses it too.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using Rebex;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class abrsr : cniul
    {

        private static bool probed;

        private static bool supported;

        /// <summary>
        /// Works like the ECDH check. The NIST curves pass directly, and the brainpool curves are
        /// refused under tmqlb.lcrtd. Otherwise they share one cached probe built from the
        /// nrmfd.hgwkz parameters, and a failing probe leaves supported false for good.
        /// </summary>
        public static bool jvnph(string curveId)
        {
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
            if (abrsr.probed)
            {
                return abrsr.supported;
            }

            ECParameters parameters = nrmfd.hgwkz();

            try
            {
                ECDsa.Create(parameters).Dispose();
                abrsr.supported = true;
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                abrsr.probed = true;
            }
        }


        /// <summary>
        /// The wrapper owns the new ECDsa; exceptions from ECDsa.Create are not rewrapped here,
        /// unlike in the ECDH factories.
        /// </summary>
        public static abrsr fgvyl(ECCurve curve)
        {
            return new abrsr(ECDsa.Create(curve), true);
        }

        public static abrsr puvvz(ECParameters parameters)
        {
            return new abrsr(ECDsa.Create(parameters), true);
        }

        /// <summary>
        /// Returns null for anything that is not ECDsa instead of throwing.
        /// </summary>
        public static abrsr mhmlr(AsymmetricAlgorithm algorithm, bool ownsAlgorithm)
        {
            ECDsa ecdsa = algorithm as ECDsa;
            if (ecdsa == null)
            {
                return null;
            }

            return new abrsr(ecdsa, ownsAlgorithm);
        }

        private abrsr(ECDsa algorithm, bool ownsAlgorithm)
            : base(algorithm, ownsAlgorithm)
        {
        }


        public override AsymmetricKeyAlgorithmId qafgx
        {
            get
            {
                return AsymmetricKeyAlgorithmId.ECDsa;
            }
        }

        public override string dfznf
        {
            get
            {
                return "ecdsa-sha2-" + GetSshCurveName(base.ippyx);
            }
        }

        /// <summary>
        /// Maps curve OIDs to SSH curve names; for example, 1.3.132.0.34 becomes nistp384, and an
        /// unknown id is returned unchanged.
        /// </summary>
        internal static string GetSshCurveName(string curveId)
        {
            switch (curveId)
            {
                case "1.2.840.10045.3.1.7": return "nistp256";
                case "1.3.132.0.34": return "nistp384";
                case "1.3.132.0.35": return "nistp521";
                case "1.3.36.3.3.2.8.1.1.7": return "brainpoolp256r1";
                case "1.3.36.3.3.2.8.1.1.11": return "brainpoolp384r1";
                case "1.3.36.3.3.2.8.1.1.13": return "brainpoolp512r1";
                default: return curveId;
            }
        }

        /// <summary>
        /// Support depends only on the padding value being wcutg.ejmjq, whether signing or
        /// verifying.
        /// </summary>
        public override bool ukgoz(skfcs options, bool signing)
        {
            return options.uyiqg == wcutg.ejmjq;
        }

        public override byte[] ikltx(byte[] hash, skfcs options)
        {
            if (options.uyiqg != wcutg.ejmjq)
            {
                throw new System.Security.Cryptography.CryptographicException("Padding scheme is not supported for this algorithm.");
            }

            // The hash is signed as passed, without being hashed again.
            return ((ECDsa)this.xqyyz).SignHash(hash);
        }

        public override bool kpysh(byte[] hash, byte[] signature, skfcs options)
        {
            if (options.uyiqg != wcutg.ejmjq)
            {
                throw new System.Security.Cryptography.CryptographicException("Padding scheme is not supported for this algorithm.");
            }

            return ((ECDsa)xqyyz).VerifyHash(hash, signature);
        }


        /// <summary>
        /// Export exceptions propagate unchanged here, unlike in the ECDH wrapper.
        /// </summary>
        public override ECParameters dfjbv(bool includePrivateParameters)
        {
            return ((ECDsa)xqyyz).ExportParameters(includePrivateParameters);
        }

    }
}
