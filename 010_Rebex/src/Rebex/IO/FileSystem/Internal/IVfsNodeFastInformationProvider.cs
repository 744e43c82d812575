using Rebex.IO.FileSystem.Utils.SP;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A contract for retrieving node information in fast mode
    /// </summary>
    interface IVfsNodeFastInformationProvider
    {
        /// <summary>
        /// Gets the local base node
        /// </summary>
        IVfsNode GetUnaliasedNode();

        /// <summary>
        /// Gets the next node for the current node in the alias chain
        /// </summary>
        IVfsNode GetNextNodeInAliasChain();

        /// <summary>
        /// Gets the local full path value for the node
        /// </summary>
        FspFullPath GetLocalFullPath();

        /// <summary>
        /// Gets the local base extended property accessor
        /// </summary>
        IExtendedPropertyAccessor LocalExtendedPropertyAccessor { get; }
    }
}
