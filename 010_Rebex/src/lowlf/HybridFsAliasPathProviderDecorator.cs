/*
 * Subclass of sfxpo that hands both constructor arguments to the base, calls bvsju before reading
 * its string property, and forwards djpbp to vgsfg.hqsjy.
 */
namespace lowlf
{
    internal class HybridFsAliasPathProviderDecorator : sfxpo
    {

        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(gxcvg lock1, lvdii info) : base(lock1, info)
        {
        }

        public override string gaaaz
        {
            get
            {
                bvsju();
                return pqqux.itomd.pgrdr;
            }
        }

        /// <summary>
        /// Adds this instance to the forwarded arguments, so hqsjy receives the calling object.
        /// </summary>
        protected override ghucy djpbp(ghucy filename, kwlpp ac)
        {
            return vgsfg.hqsjy(filename, ac, this);
        }

        public override string ToString()
        {
            // Every instance prints the same fixed name, not any per-instance state.
            return DecoratorName;
        }
    }
}
