using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A contract for accessing and registering protocol-provider relations
    /// </summary>
    interface IVfsProviderResolver
    {
        /// <summary>
        /// Whether the resolver is global
        /// </summary>
        bool IsGlobal { get; }

        /// <summary>
        /// Gets the VFS provider for the specified protocol
        /// </summary>
        /// <param name="protocol">Protocol to retrieve the VFS provider for</param>
        ISimpleVfsProvider GetProviderForProtocol(string protocol);

        /// <summary>
        /// Gets the VFS provider for the specified protocol. If such provider does not exist, then the default provider will be returned.
        /// </summary>
        /// <param name="protocol">Protocol to retrieve the VFS provider for</param>
        /// <param name="defaultProvider">Default provider if there is no VFS provider for the specified protocol</param>
        ISimpleVfsProvider GetProviderForProtocol(string protocol, ISimpleVfsProvider defaultProvider);

        /// <summary>
        /// Gets the VFS provider for the specified node. If such provider does not exist, then the root (default) provider will be returned.
        /// </summary>
        /// <param name="node">Node to retrieve the VFS provider for</param>
        ISimpleVfsProvider GetProviderForNode(IVfsNode node);

        /// <summary>
        /// Gets the VFS provider for the specified node. If such provider does not exist, then the default provider will be returned.
        /// </summary>
        /// <param name="node">Node to retrieve the VFS provider for</param>
        /// <param name="defaultProvider">Default provider if there is no VFS provider for the specified protocol</param>
        ISimpleVfsProvider GetProviderForNode(IVfsNode node, ISimpleVfsProvider defaultProvider);

        /// <summary>
        /// Gets the VFS provider for the full fsp path. If such provider does not exist, then the root (default) provider will be returned.
        /// </summary>
        /// <param name="path">Full fsp path for identifying the protocol to retrieve the VFS provider for</param>
        ISimpleVfsProvider GetProviderForPath(FspFullPath path);

        /// <summary>
        /// Gets the VFS provider for the full fsp path. If such provider does not exist, then the default provider will be returned.
        /// </summary>
        /// <param name="path">Full fsp path for identifying the protocol to retrieve the VFS provider for</param>
        /// <param name="defaultProvider">Default provider if there is no VFS provider for the specified protocol</param>
        ISimpleVfsProvider GetProviderForPath(FspFullPath path, ISimpleVfsProvider defaultProvider);

        /// <summary>
        /// Gets all registered protocols
        /// </summary>
        IEnumerable<string> GetAllRegisteredProtocols();

        /// <summary>
        /// Gets all VFS providers
        /// </summary>
        IEnumerable<ISimpleVfsProvider> GetAllProviders();

        /// <summary>
        /// Adds VFS provider for the specified protocol to the resolver
        /// </summary>
        /// <param name="protocol">Protocol of the VFS provider</param>
        /// <param name="provider">Added VFS provider</param>
        IVfsProviderResolver AddProvider(string protocol, ISimpleVfsProvider provider);

        /// <summary>
        /// Removes the VFS provider for the specified protocol from the resolver
        /// </summary>
        /// <param name="protocol">Protocol of the VFS provider</param>
        IVfsProviderResolver RemoveProvider(string protocol);

        /// <summary>
        /// Merges the resolver with the current one. In case of collision, merged data from the new resolver will replace the already existing data.
        /// </summary>
        /// <param name="resolver">Resolver to merge</param>
        IVfsProviderResolver Merge(IVfsProviderResolver resolver);

        /// <summary>
        /// Transforms the resolver by a custom function
        /// </summary>
        /// <param name="transformFunc">Function transforming the resolver</param>
        IVfsProviderResolver Transform(System.Func<IVfsProviderResolver, IVfsProviderResolver> transformFunc);
    }
}
