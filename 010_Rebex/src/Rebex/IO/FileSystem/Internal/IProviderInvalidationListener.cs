using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Receives invalidation and change notifications of an underlying provider.
    /// </summary>
    internal interface IProviderInvalidationListener
    {
        /// <summary>
        /// Raise when underlying provider is invalidated.
        /// </summary>
        void OnInvalidated();

        /// <summary>
        /// Raise before nodes of underlying provider are about to be invalidated.
        /// </summary>
        void OnNodesInvalidating();

        /// <summary>
        /// Raise when underlying provider processes changes.
        /// </summary>
        void OnChanged(IN protocol);

        /// <summary>
        /// Raise after node of underlying provider were invalidated.
        /// </summary>
        void OnNodesInvalidated();
    }
}
