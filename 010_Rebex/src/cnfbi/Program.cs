/*
 * Passes an inner object and options to its base class, and hands each path and context to a
 * static helper along with itself.
 */
namespace cnfbi
{
    internal class HybridFsAliasPathProviderDecorator : fgqqi
    {
        public HybridFsAliasPathProviderDecorator(ydqgl inner, crmjq options) : base(inner, options)
        {
        }
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        /// <summary>
        /// nibok runs before every read of this value.
        /// </summary>
        public override string lsvsq { get { this.nibok(); return xusdt.qnjer.twmlp; } }
        protected override ihhpn nwjzp(ihhpn path, ookkb context) { return ruzkg.armeg(path, context, this); }
        public override string ToString() { return "HybridFsAliasPathProviderDecorator"; }
    }
}
