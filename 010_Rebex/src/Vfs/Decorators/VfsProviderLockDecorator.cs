/*
 * Serializes calls to a wrapped provider by taking one monitor lock around most overridden members
 * before forwarding each to the base implementation. Each instance owns its own lock object, so
 * exclusion holds only among calls made through the same decorator instance; two lock decorators
 * over one provider do not block each other. Because C# lock is reentrant, a call that reaches
 * back into this decorator on the same thread takes the lock again instead of blocking. Property
 * reads, node queries, changes, context creation and custom data all follow the same pattern.
 */
using System.Collections.Generic;

namespace Vfs.Decorators
{
    /// <summary>
    /// Thread-safety <see cref="VfsProvider" /> decorator that synchronizes
    /// calls to vfs provider via simple .Net lock.
    /// </summary>
    /// <remarks>
    /// <see cref="VfsProviderLockDecorator" /> uses .NET monitor lock to synchronize
    /// calls.
    /// </remarks>
    /// <seealso cref="VfsProvider" />
    class VfsProviderLockDecorator : VfsProviderDecorator
    {
        const string ProviderName = "VfsProviderLockDecorator";

        /// <summary>
        /// Private lock object created per instance; unlike locking on this, outside code that
        /// holds a lock on the decorator object does not contend with these calls.
        /// </summary>
        readonly object syncRoot;

        public VfsProviderLockDecorator(VfsProvider provider)
            : base(provider)
        {
            syncRoot = new object();
        }

        public override CapabilitySet Capabilities
        {
            get
            {
                // Even property reads take the lock, so they do not run while a change made
                // through this decorator is in progress.
                lock (syncRoot)
                    return base.Capabilities;
            }
        }

        public override string ProviderType
        {
            get
            {
                lock (syncRoot)
                    return base.ProviderType;
            }
        }

        public override VfsNodeContainer RenameFolder(VfsNodeContainer source, VfsNodeContainer dest)
        {
            // The lock is held for the whole base call, so a rename through this instance finishes
            // before any other call through it starts.
            lock (syncRoot)
                return base.RenameFolder(source, dest);
        }

        public override VfsNodeContainer RenameFolder(VfsNode source, VfsNodeContainer dest)
        {
            lock (syncRoot)
                return base.RenameFolder(source, dest);
        }

        public override VfsNodeContainer GetNodeInfo(VfsNode vfsNode)
        {
            lock (syncRoot)
                return base.GetNodeInfo(vfsNode);
        }

        public override TNode GetNode<TNode>(VfsNode vfsNode)
        {
            lock (syncRoot)
                return base.GetNode<TNode>(vfsNode);
        }

        /// <summary>
        /// Copies hold the lock across the full base operation, so other threads using this
        /// decorator wait for the whole copy.
        /// </summary>
        public override VfsNodeContainer CopyItem(VfsNodeContainer source, VfsNodeContainer dest)
        {
            lock (syncRoot)
                return base.CopyItem(source, dest);
        }

        public override VfsNodeContainer CopyItem(VfsNodeContainer source, VfsNode dest)
        {
            lock (syncRoot)
                return base.CopyItem(source, dest);
        }

        public override VfsNodeContainer CopyItem(VfsNode source, VfsNodeContainer dest)
        {
            lock (syncRoot)
                return base.CopyItem(source, dest);
        }

        public override VfsNode GetParent(VfsNodeContainer node)
        {
            lock (syncRoot)
                return base.GetParent(node);
        }

        public override VfsNodeContainer DeleteItem(VfsNodeContainer source)
        {
            lock (syncRoot)
                return base.DeleteItem(source);
        }

        public override VfsNodeContainer DeleteItem(VfsNode source)
        {
            lock (syncRoot)
                return base.DeleteItem(source);
        }

        /// <summary>
        /// IsFolder and Exists are locked separately from whatever the caller does next, so a check
        /// followed by a separate action through this decorator can see another thread's change in
        /// between.
        /// </summary>
        public override bool IsFolder(VfsNodeContainer dest)
        {
            lock (syncRoot)
                return base.IsFolder(dest);
        }

        public override bool Exists(VfsNode vfsNode)
        {
            lock (syncRoot)
                return base.Exists(vfsNode);
        }

        public override IEnumerable<TNode> EnumerateNodes<TNode>(VfsNodeContainer parent, FilterKind filter = FilterKind.All)
        {
            // The lock is released when this method returns; if the returned sequence is evaluated
            // lazily, the caller iterates it after that point.
            lock (syncRoot)
                return base.EnumerateNodes<TNode>(parent, filter);
        }

        public override IEnumerable<TNode> EnumerateNodes<TNode>(VfsNode parent, FilterKind filter = FilterKind.All)
        {
            lock (syncRoot)
                return base.EnumerateNodes<TNode>(parent, filter);
        }

        public override NodeTimestamps GetTimestamps(VfsNodeContainer node)
        {
            lock (syncRoot)
                return base.GetTimestamps(node);
        }

        public override NodeTimestamps GetTimestamps(VfsNode node)
        {
            lock (syncRoot)
                return base.GetTimestamps(node);
        }

        public override NodePermissions GetPermissions(VfsNodeContainer node)
        {
            lock (syncRoot)
                return base.GetPermissions(node);
        }

        public override NodePermissions GetPermissions(VfsNode node)
        {
            lock (syncRoot)
                return base.GetPermissions(node);
        }

        public override long GetFileSize(VfsNodeContainer node)
        {
            lock (syncRoot)
                return base.GetFileSize(node);
        }

        public override long GetFileSize(VfsNode node)
        {
            lock (syncRoot)
                return base.GetFileSize(node);
        }

        public override IEnumerable<VfsNodeContainer> GetNodeInfos(IEnumerable<VfsNode> vfsNodes)
        {
            // The same holds for the batch lookups: the lock covers the call that produces the
            // sequence, not its later iteration.
            lock (syncRoot)
                return base.GetNodeInfos(vfsNodes);
        }

        public override IEnumerable<TNode> GetNodes<TNode>(IEnumerable<VfsNode> vfsNodes)
        {
            lock (syncRoot)
                return base.GetNodes<TNode>(vfsNodes);
        }

        /// <summary>
        /// Custom data reads and writes share the one lock, so a read does not overlap a
        /// SetCustomDataObject made through this decorator.
        /// </summary>
        public override T GetCustomDataObject<T>(object ownerKey, string propertyName)
        {
            lock (syncRoot)
                return base.GetCustomDataObject<T>(ownerKey, propertyName);
        }

        public override NodeAttributes GetAttributes(VfsNodeContainer node, AttributeKind kind)
        {
            lock (syncRoot)
                return base.GetAttributes(node, kind);
        }

        public override NodeAttributes GetAttributes(VfsNode node, AttributeKind kind)
        {
            lock (syncRoot)
                return base.GetAttributes(node, kind);
        }

        public override VfsProviderContext GetProviderContext()
        {
            lock (syncRoot)
                return base.GetProviderContext();
        }

        /// <summary>
        /// Context creation is serialized too; the returned context is passed back as is, and this
        /// decorator adds no lock to its later use.
        /// </summary>
        public override VfsProviderContext CreateChildContext(string name, VfsProviderContext parent, ContextOptions options)
        {
            lock (syncRoot)
                return base.CreateChildContext(name, parent, options);
        }

        public override VfsReaderContext CreateReaderContext(string name, VfsProviderContext parent, ContextOptions options)
        {
            lock (syncRoot)
                return base.CreateReaderContext(name, parent, options);
        }

        public override VfsWriterContext CreateWriterContext(string name, VfsProviderContext parent, ContextOptions options)
        {
            lock (syncRoot)
                return base.CreateWriterContext(name, parent, options);
        }

        /// <summary>
        /// Each move overload locks on its own, and the lock is dropped between calls, so a series
        /// of calls through this decorator is not atomic as a whole.
        /// </summary>
        public override VfsNodeContainer MoveItem(VfsNodeContainer source, VfsNodeContainer newParent)
        {
            lock (syncRoot)
                return base.MoveItem(source, newParent);
        }

        public override VfsNodeContainer MoveItem(VfsNode source, VfsNode newParent)
        {
            lock (syncRoot)
                return base.MoveItem(source, newParent);
        }

        public override VfsNodeContainer MoveItem(VfsNodeContainer source, VfsNode newParent)
        {
            lock (syncRoot)
                return base.MoveItem(source, newParent);
        }

        public override VfsNodeContainer MoveItem(VfsNode source, VfsNodeContainer newParent)
        {
            lock (syncRoot)
                return base.MoveItem(source, newParent);
        }

        public override void Init(VfsProvider provider)
        {
            // Initialization takes the same lock, so it does not overlap a call already running
            // through this decorator.
            lock (syncRoot)
                base.Init(provider);
        }

        public override VfsProvider CreateInstance(VfsProvider decorated)
        {
            // CreateInstance takes no lock; the new decorator gets its own lock object, so it does
            // not exclude calls made through this instance.
            EnsureNotDisposed();

            return new VfsProviderLockDecorator(decorated);
        }

        public override VfsNodeContainer CreateFolder(VfsNodeContainer baseNode, string relativePath)
        {
            lock (syncRoot)
                return base.CreateFolder(baseNode, relativePath);
        }

        public override VfsNodeContainer CreateFolder(VfsNode baseNode, string relativePath)
        {
            lock (syncRoot)
                return base.CreateFolder(baseNode, relativePath);
        }

        public override VfsNodeContainer SetTimestamps(VfsNodeContainer node, NodeTimestamps value)
        {
            lock (syncRoot)
                return base.SetTimestamps(node, value);
        }

        public override VfsNodeContainer SetTimestamps(VfsNode node, NodeTimestamps value)
        {
            lock (syncRoot)
                return base.SetTimestamps(node, value);
        }

        public override VfsNodeContainer SetPermissions(VfsNodeContainer node, NodePermissions value)
        {
            lock (syncRoot)
                return base.SetPermissions(node, value);
        }

        public override VfsNodeContainer SetPermissions(VfsNode node, NodePermissions value)
        {
            lock (syncRoot)
                return base.SetPermissions(node, value);
        }

        public override void SetCustomDataObject<T>(object ownerKey, string propertyName, T value)
        {
            lock (syncRoot)
                base.SetCustomDataObject<T>(ownerKey, propertyName, value);
        }

        public override VfsNodeContainer SetAttributes(VfsNodeContainer node, NodeAttributes value)
        {
            lock (syncRoot)
                return base.SetAttributes(node, value);
        }

        public override VfsNodeContainer SetAttributes(VfsNode node, NodeAttributes value)
        {
            lock (syncRoot)
                return base.SetAttributes(node, value);
        }

        public override string ToString()
        {
            // Shows the wrapped provider in parentheses, so decorator chains print as nested
            // names.
            return $"{ProviderName} ({Decorated})";
        }
    }
}
