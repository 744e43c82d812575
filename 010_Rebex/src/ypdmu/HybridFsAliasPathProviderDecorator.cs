using System.Diagnostics.CodeAnalysis;

namespace ypdmu
{
    /// <summary>Decorator that provides alias path functionality to provider.</summary>
    internal class HybridFsAliasPathProviderDecorator : okyxz
    {
        /// <summary>
        /// ToString returns this fixed name, not anything from the parent provider.
        /// </summary>
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";

        /// <summary>        Initializes a new instance of <see cref="HybridFsAliasPathProviderDecorator" /> class.      </summary>
        /// <param name="parent">The parent provider.</param>
        /// <param name="symLinkManager">The symlink manager.</param>
        public HybridFsAliasPathProviderDecorator(kbyda parent, hwizh symLinkManager)
            : base(parent, symLinkManager)
        {
        }

        public override string pgdtc
        {
            get
            {
                // dtils() runs before the value is read, so every access to this property goes
                // through it first.
                dtils();
                return ejyjh.cbqss.frjhp;
            }
        }

        protected override xeelt nneuz(xeelt sourceEntry, uckae sourcePath)
        {
            // Passes this decorator rather than the parent provider.
            return yidlo.naund(sourceEntry, sourcePath, this);
        }

        public override string ToString()
        {
            return ProviderName;
        }
    }
}
