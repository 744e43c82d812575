/*
 * Wraps an inner iqpzo with its settings and passes each path and mode it is asked to resolve to
 * upaia.rubly, together with the decorator itself; ToString returns the fixed decorator name.
 */
namespace mjyed
{
    internal class HybridFsAliasPathProviderDecorator : jwofv
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(iqpzo inner, ijrqy settings) : base(inner, settings)
        {
        }

        public override string cknow { get { mhiob(); return sfpsa.qxawb.kujrt; } }
        protected override ttpci yqirz(ttpci path, fbaqs mode)
        {
            return upaia.rubly(path, mode, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
