/*
 * Wraps an inner mauoh provider and an nmevf context, passing both to the ccjes base, and
 * overrides wgqzu, ymcpo and ToString.
 */
using Rebex.Diagnostics;
using Rebex.IO.FileSystem.Decorators;
using System.Diagnostics.CodeAnalysis;

namespace hpeju
{
    internal class HybridFsAliasPathProviderDecorator : ccjes
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        #region Constructors & Destructors

        public HybridFsAliasPathProviderDecorator(mauoh innerProvider, nmevf context)
            : base(innerProvider, context)
        {}

        #endregion Constructors & Destructors

        #region Properties

        public override string wgqzu
        {
            get {
                // obsqu runs on every read, before the value is taken.
                obsqu();
                return rccwn.gpqcy.lycpt;
            }
        }

        #endregion Properties

        #region Methods

        protected override juahf ymcpo(juahf path, mrbuw options)
        {
            // Passes the path and options on unchanged, with this decorator as the third argument.
            return fzjwp.heaam(path, options, this);
        }

        /// <summary>
        /// Returns the fixed DecoratorName constant.
        /// </summary>
        public override string ToString()
        {
            return DecoratorName;
        }
        #endregion
    }
}
