using System;
using Rebex.IO.FileSystem.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A link of a provider chain represented by a virtual path.
    /// </summary>
    internal interface IProviderChainLink
    {
        /// <summary>
        /// Invalidates the links of the provider chain.
        /// </summary>
        void InvalidateChain();

        /// <summary>
        /// Links the provider to the provider chain.
        /// </summary>
        /// <param name="chain">A virtual path representing a provider chain.</param>
        void LinkTo(IVirtualPath chain);

        /// <summary>
        /// Replaces a link of the provider chain with the provider.
        /// </summary>
        /// <param name="chainLink">A virtual path representing a link in the provider chain.</param>
        void ReplaceLink(IVirtualPath chainLink);

        /// <summary>
        /// Retrieves the virtual path representing the underlying provider chain.
        /// </summary>
        IVirtualPath GetChain();

        /// <summary>
        /// Maps the virtual path of each link of the provider chain by the selector.
        /// </summary>
        /// <param name="selector">A function that maps an old virtual path to a new one.</param>
        void Redirect(Func<IVirtualPath, IVirtualPath> selector);

        /// <summary>
        /// Retrieves the protocol information of the provider.
        /// </summary>
        OEM GetProtocolInfo();
    }
}
