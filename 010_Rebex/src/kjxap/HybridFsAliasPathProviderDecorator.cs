/*
 * A cdqpn subclass that hands both constructor dependencies to its base. It overrides uldub so
 * that gtzrb runs before the value is read, and passes path mapping to ythqy.iqbwp.
 */
namespace kjxap
{
    internal class HybridFsAliasPathProviderDecorator : cdqpn
    {
        private const string TypeName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(motcc specialFolderPathPrefixProvider, qmlzx extendedPathMapper) :
            base(specialFolderPathPrefixProvider, extendedPathMapper)
        {
        }

        #region overrides

        public override string uldub
        {
            get
            {
                // Runs on every read, before the value is returned.
                gtzrb();
                return arzkw.bgxbl.utbnn;
            }
        }

        protected override omsxy xnkmi(omsxy path, ekred map)
        {
            // Passes this decorator along with the path and map.
            return ythqy.iqbwp(path, map, this);
        }

        public override string ToString()
        {
            // Returns a fixed name, with no instance state.
            return TypeName;
        }
        #endregion
    }
}
