using Rebex.IO.FileSystem;
using System;

namespace oqizh
{
    /// <summary>
    /// Filesystem provider that implements the HybridFs alias path provider persona.
    /// Provides transformation between application paths and absolute paths in the underlying file system.
    /// </summary>
    internal class HybridFsAliasPathProviderDecorator : xeqmu
    {
        // Constants

        /// <summary>
        /// The name of the provider.
        /// </summary>
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";

        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFsAliasPathProviderDecorator"/> class.
        /// </summary>
        /// <param name="innerProvider">The wrapped provider.</param>
        /// <param name="options">The wrapping options.</param>
        public HybridFsAliasPathProviderDecorator(
            jpptq innerProvider,
            hadcw options)
            : base(innerProvider, options)
        {
        }

        #region IFileSystemProvider Members
        /// <summary>
        /// Gets a value that uniquely identifies the provider and the resource it connects to.
        /// </summary>
        /// <returns>A unique URI that includes scheme name and connection-specific information.</returns>
        public override string jcxch
        {
            get
            {
                // This call runs on every read, before the value is fetched, so the value is never
                // returned without it having run; if it throws, the getter returns nothing.
                zncwq();
                // The identifier comes from lffry.rbywn rather than from this wrapper, so both
                // report the same value.
                return lffry.rbywn.wvpgm;
            }
        }

        /// <summary>
        /// Transforms the absolute application path to the path in the underlying file system.
        /// </summary>
        /// <param name="innerPath">The path in the underlying file system.</param>
        /// <param name="decoratedPath">The absolute application path.</param>
        /// <returns>The absolute path in the underlying file system.</returns>
        protected override aysma ajktu(aysma innerPath, frccp decoratedPath)
        {
            // This override adds no logic, so translation changes belong in snqdl.btedy; passing
            // this tells the helper which provider is asking.
            return snqdl.btedy(innerPath, decoratedPath, this);
        }
        #endregion

        #region Object Members
        /// <summary>
        /// Gets the name of the provider.
        /// </summary>
        /// <returns>The name of the provider.</returns>
        public override string ToString()
        {
            // Every instance returns this fixed name, whatever provider it wraps.
            return ProviderName;
        }
        #endregion
    }
}
