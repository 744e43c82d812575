/*
 * Wraps a provider and settings in an xshof subclass whose path handling is passed on to
 * fdewg.zheia and whose ToString gives a fixed display name.
 */
using Rebex.IO.FileSystem;
namespace ojajd
{
    internal class AliasPathProviderDecorator : xshof
    {
        private const string DisplayName = "HybridFsAliasPathProviderDecorator";
        // creates new instance of decorated file system
        public AliasPathProviderDecorator (upism provider, lvvyj settings) : base (provider, settings) {}

        public override string qzoht
        {
            get
            {
                // gormu runs before every read, so its effect always comes before qyidr is
                // returned.
                gormu();
                return aixth.bwpns.qyidr;
            }
        }

        protected override lgcgx vqots (lgcgx path, uhmxg context)
        {
            // Passes this decorator along with the path and context.
            return fdewg.zheia(path, context, this);
        }

        // retrieves a string representation of the object
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
