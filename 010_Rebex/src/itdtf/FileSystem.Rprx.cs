/*
 * Decorates a tkusu base, passing its ghnfb and jumnk straight to the base constructor, and
 * overrides sdzgr, bbpka and ToString.
 */
namespace itdtf
{
    internal class HybridFsAliasPathProviderDecorator : tkusu
    {

        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator (ghnfb fileSystem, jumnk provider) : base (fileSystem, provider)
        {
        }

        public override string sdzgr
        {
            get
            {
                whcqp ();
                return aswnj.mfaym.kxbqk;
            }
        }

        protected override rlrlf bbpka (rlrlf result, fxzwd context)
        {
            // Passes this decorator along with the result and context, and returns vyfom.wqvbv's
            // value unchanged.
            return vyfom.wqvbv (result, context, this);
        }

        public override string ToString ()
        {
            return DecoratorName;
        }
    }
}
