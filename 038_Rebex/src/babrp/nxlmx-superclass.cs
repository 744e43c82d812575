/*
 * Abstract base that exposes a Diffie-Hellman key through AsymmetricAlgorithm and the fkjkh, bzptm
 * and xkpmy interfaces, forwarding the interface calls to the abstract kgqmv and erjqc. It also
 * gives subclasses key-size checking against LegalKeySizes, parameter checks with optional
 * normalization, and accessors for a fixed generator and two values from ydjqo.
 */
using System.Security.Cryptography;

using Rebex;

namespace babrp
{
    public abstract partial class nxlmx : AsymmetricAlgorithm, fkjkh, bzptm, xkpmy
    {
        public abstract byte[] kgqmv();

        public abstract void ahnyc(ligrq parameters);

        public abstract ligrq uuixp(bool includePrivate);

        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId fkjkh.ewwue
        {
            get { return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman; }
        }

        string fkjkh.bcydc
        {
            get { return ax.bn(29835); }
        }

        byte[] bzptm.qxgyt()
        {
            return kgqmv();
        }

        byte[] xkpmy.qaohj(byte[] otherPublicValue)
        {
            // A subclass that re-implements xkpmy, such as nsbkz, replaces this mapping.
            return erjqc(otherPublicValue);
        }

        public nxlmx()
        {
        }

        internal void htpco(int keySize)
        {
            // The check reads LegalKeySizes, so a subclass needs to set that before calling.
            if (!ppedl.eplwt(LegalKeySizes, keySize))
                throw new CryptographicException(ax.bn(506), keySize.ToString());
            KeySizeValue = keySize;
        }

        internal static ligrq zszgb(ligrq parameters, bool normalize)
        {
            if (parameters.jgdgb == null || parameters.jgdgb.Length == 0)
                throw new CryptographicException(ax.bn(454), ax.bn(427));

            byte[] modulus = mcgzr.mwrnk(parameters.jgdgb);
            // A modulus that mcgzr.mwrnk reduces to a single byte is rejected.
            if (modulus.Length == 1)
                throw new CryptographicException(ax.bn(422));

            // Without normalize, the input comes back as given, and the reduced modulus serves
            // only the checks above.
            if (!normalize)
                return parameters;

            parameters.jgdgb = modulus;
            if (parameters.yvrob != null)
                parameters.yvrob = mcgzr.mwrnk(parameters.yvrob);
            if (parameters.kjbnk != null)
                parameters.kjbnk = mcgzr.mwrnk(parameters.kjbnk);
            if (parameters.fhiec != null)
                parameters.fhiec = mcgzr.mwrnk(parameters.fhiec);

            return parameters;
        }

        public static byte[] cigyb()
        {
            // Cloned so callers cannot change the shared generator array.
            return (byte[])generator.Clone();
        }

        public static byte[] flsxu()
        {
            return ydjqo.vkhav(2).jgdgb;
        }

        public static byte[] tuqst()
        {
            return ydjqo.vkhav(14).jgdgb;
        }

        private static readonly byte[] generator = { 2 };
    }
}
