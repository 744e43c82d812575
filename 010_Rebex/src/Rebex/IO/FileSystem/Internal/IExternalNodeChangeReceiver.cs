namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A contract for completing external node changes
    /// </summary>
    interface IExternalNodeChangeReceiver
    {
        /// <summary>
        /// A node was loaded
        /// </summary>
        void NodeLoaded();

        /// <summary>
        /// A node was persisted
        /// </summary>
        void NodePersisted();

        /// <summary>
        /// VFS provider of the node was decorated
        /// </summary>
        /// <param name="decoratedFsProvider">Decorated provider</param>
        void NodeVfsProviderDecorated(ISimpleVfsProvider decoratedFsProvider);

        /// <summary>
        /// Path of the node needs to be reloaded
        /// </summary>
        void ReloadNodePath();
    }
}
