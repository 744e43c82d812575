/*
 * Turns an algorithm name into a factory for elliptic-curve key objects on one named curve,
 * choosing between two backend classes by the name's prefix. rilcl takes the curve from the name,
 * checks two global switches and whether the chosen backend supports that curve, and returns null
 * if any check fails. mxhfi reports whether rilcl would succeed. Each instance keeps the curve
 * name and two delegates: one creates new keys from an ECCurve, the other imports existing private
 * or public keys given as ECParameters.
 */
using System;
using System.Security.Cryptography;

namespace przdo
{
    internal class olhpg : itggd
    {
        /// <summary>
        ///   Identifier of the elliptic curve
        /// </summary>
        private readonly string curveName;

        /// <summary>
        /// Used by fnzri, which resolves curveName to an ECCurve through haxeg.hnhbx before calling
        /// it.
        /// </summary>
        private readonly Func<ECCurve, ehhym> createFromCurve;

        /// <summary>
        /// Shared by beycr and fgemb, so private and public imports reach the same backend.
        /// </summary>
        private readonly Func<ECParameters, ehhym> createFromParameters;

        /// <summary>
        ///   Prefix for ECDSA value strings.
        /// </summary>
        private const string EcdsaPrefix = "ecdsa-sha2-";

        /// <summary>
        ///   Prefix for ECDH value strings.
        /// </summary>
        private const string EcdhPrefix = "ecdh-sha2-";

        private olhpg(string curveName, Func<ECCurve, ehhym> createFromCurve, Func<ECParameters, ehhym> createFromParameters)
        {
            this.curveName = curveName;
            this.createFromCurve = createFromCurve;
            this.createFromParameters = createFromParameters;
        }

        public static bool mxhfi(string algorithmName)
        {
            return rilcl(algorithmName) != null;
        }

        public static itggd rilcl(string algorithmName)
        {
            if (algorithmName == null)
                return null;

            if (!xrpcj.ozbut)
                return null;

            if (xrpcj.zzkvt)
                return null;

            string curve = jhege.vvhuf(algorithmName);

            // The prefix tests are ordinal, so casing must match exactly. A name with the first
            // prefix whose curve uaykc rejects returns null at once and never reaches the second
            // prefix test.
            if (algorithmName.StartsWith(bg.ck(54635), StringComparison.Ordinal))
            {
                if (uaykc.ippcq(curve))
                    return new olhpg(curve, uaykc.uaihv, uaykc.sowfi);

                return null;
            }

            if (algorithmName.StartsWith(bg.ck(58265), StringComparison.Ordinal) && pjqgr.zyeut(curve))
                return new olhpg(curve, pjqgr.lttcr, pjqgr.lvaur);

            return null;
        }

        /// <summary>
        ///   Implements <see cref="przdo.itggd.fnzri" />
        /// </summary>
        ehhym itggd.fnzri()
        {
            ECCurve curve = haxeg.hnhbx(curveName);
            return createFromCurve(curve);
        }

        /// <summary>
        ///   Implements <see cref="przdo.itggd.beycr" />
        /// </summary>
        ehhym itggd.beycr(bbaen privateKey)
        {
            ECParameters parameters = haxeg.desyb(privateKey.qqzmc());
            return createFromParameters(parameters);
        }

        /// <summary>
        ///   Implements <see cref="przdo.itggd.fgemb" />
        /// </summary>
        ehhym itggd.fgemb(ltojo publicKey)
        {
            ECParameters parameters = haxeg.desyb(publicKey.smjbi());
            return createFromParameters(parameters);
        }
    }
}
