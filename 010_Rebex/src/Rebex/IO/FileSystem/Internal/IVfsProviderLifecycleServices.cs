using System;
using Rebex.IO.FileSystem.Providers.VfsDecorations;
using Rebex.IO.FileSystem.Utils.SP;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A contract for various lifecycle services
    /// </summary>
    interface IVfsProviderLifecycleServices
    {
        /// <summary>
        /// Performs lazy initialization of the lifecycle services
        /// </summary>
        void Init();

        /// <summary>
        /// Changes the protocol resolver
        /// </summary>
        /// <param name="resolver">Resolver to set</param>
        void ChangeResolver(IVfsProviderResolver resolver);

        /// <summary>
        /// Merges the resolver with the current one
        /// </summary>
        /// <param name="resolver">Resolver to merge</param>
        void MergeResolver(IVfsProviderResolver resolver);

        /// <summary>
        /// Gets the resolver
        /// </summary>
        IVfsProviderResolver GetResolver();

        /// <summary>
        /// Transforms the resolver by a custom function
        /// </summary>
        void TransformResolver(Func<IVfsProviderResolver, IVfsProviderResolver> transformFunc);

        /// <summary>
        /// Gets the VFS link storage
        /// </summary>
        /// <returns>VFS link storage</returns>
        IVfsLinkStorage GetVfsLinkStorage();
    }
}
