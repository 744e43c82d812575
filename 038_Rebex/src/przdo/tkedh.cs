/*
 * Abstract base for elliptic-curve wrappers around an AsymmetricAlgorithm. Subclasses supply the
 * key as ECParameters through btvzp, and this class converts them with haxeg.tswid into public
 * (ltojo) and private (bbaen) key objects.
 */
using System.Security.Cryptography;

namespace przdo
{
    internal abstract class tkedh : zummr
    {
        #region Cng-specific properties

        private readonly string curveName;

        /// <summary>
        ///   Get the underlying CNG curve name.
        /// </summary>
        protected string fquwu => curveName;

        #endregion

        protected tkedh(AsymmetricAlgorithm algorithm, bool ownsAlgorithm)
            : base(algorithm, ownsAlgorithm)
        {
            // btvzp is called here, before any subclass constructor body runs, so an override must
            // not depend on fields that body sets.
            gxlhl curve = haxeg.tswid(btvzp(includePrivateParameters: false));
            curveName = curve.wctgt;
        }

        public abstract ECParameters btvzp(bool includePrivateParameters);

        /// <summary>
        ///   Implements <see cref="pnvzl.ngtvv" />
        /// </summary>
        public override ltojo ngtvv()
        {
            return new ltojo(haxeg.tswid(btvzp(includePrivateParameters: false)));
        }

        /// <summary>
        ///   Implements <see cref="pnvzl.uqanr" />
        /// </summary>
        public override bbaen uqanr(bool includePrivateParameters)
        {
            return new bbaen(haxeg.tswid(btvzp(includePrivateParameters: true)), tdogy);
        }
    }
}
