using System.IO;

using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace
namespace kweew
{
    /// <summary>
    /// Path provider decorator used for hybrid file system aliases.
    /// It reports its own identifier, so the decorated path provider
    /// can be told apart from the original one.
    /// </summary>
    internal class HybridFsAliasPathProviderDecorator : fdkrf
    {
        /// <summary>
        /// Fixed text, so every instance names itself the same whatever engine it wraps.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        #region construction

        public HybridFsAliasPathProviderDecorator(ygmda engine, ubodw getPathProviderFromPath)
            : base(engine, getPathProviderFromPath)
        {
        }

        #endregion construction

        #region overrides


        /// <summary>
        /// Gets alternative identifier.
        /// </summary>
        /// <returns>
        /// Returns the identifier of the decorator.
        /// </returns>
        public override string dlkgz
        {
            get
            {
                // Keep this call ahead of the return, so it always runs before any identifier is
                // handed out.
                yqyhn();

                return fcjsy.eddwm.opvua;
            }
        }

        protected override ohjay hrrhr(ohjay path, ibcaa driveUri)
        {
            // Passing this, rather than the decorated provider, makes the shared resolver map the
            // path on behalf of the decorator.
            return ftdrj.cxmmx(path, driveUri, this);
        }

        #endregion overrides

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
