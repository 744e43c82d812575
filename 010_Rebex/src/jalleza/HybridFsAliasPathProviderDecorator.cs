/*
 * Thin subclass of ckycn whose constructor passes its arguments straight to the base, and whose
 * overrides hand their work to static members elsewhere.
 */
namespace jalleza
{
    internal class HybridFsAliasPathProviderDecorator : ckycn
    {
        const string DisplayName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(yhbrf vfsProvider, foffz pathMapping) : base(vfsProvider, pathMapping)
        { }

        public override string lesug
        {
            get
            {
                // diapf is called on every read, before the static value is fetched, so whatever
                // it does always happens first.
                diapf();
                return reewy.aijts.bwsef;
            }
        }

        protected override shntl jbnja(shntl p0, ocxxv p1)
        {
            return crtxi.hlzzg(p0, p1, this);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
