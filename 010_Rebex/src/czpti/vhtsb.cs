/*
 * Subclass of zoclv that passes provider and settings to its base, hands ahceg paths to
 * zyohl.pvgmu along with itself, and reports a fixed name from ToString.
 */
namespace czpti
{
    class vhtsb : zoclv
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public vhtsb(fangp provider, fuwwn settings) : base(provider, settings)
        { }

        public override string vinle
        {
            get
            {
                // Every read of vinle calls tvrsk before returning the value.
                tvrsk();
                return rfmhb.qzeua.aunro;
            }
        }

        protected override yuudf ahceg(yuudf path, hauwj context)
        {
            return zyohl.pvgmu(path, context, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
