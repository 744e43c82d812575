/*
 * Tracks nodes by path so that a path lying under a registered link can be re-rooted onto that
 * link's target. AddPath records the node in _paths and also groups it in _delegates under its
 * AncestorPath. PathRenamed re-keys a link entry after its path changes. GetPath takes the
 * shallowest registered path accepted by path.Contains and rebuilds the query onto the target's
 * current path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem
{
    internal class RenameTracker
    {
        /// <summary>
        /// A value is null when AddPath was given a node that is not an ILink.
        /// </summary>
        private readonly ConcurrentDictionary<FileSystemPath, ILink> _paths;
        private readonly ConcurrentDictionary<FileSystemPath, BalancedBinaryTree<IFileSystemNode>> _delegates;

        public RenameTracker()
        {
            _paths = new ConcurrentDictionary<FileSystemPath, ILink>();
            _delegates = new ConcurrentDictionary<FileSystemPath, BalancedBinaryTree<IFileSystemNode>>();
        }

        public Tuple<bool, FileSystemPath> GetPath(FileSystemPath path)
        {
            var delegatedPath = FindPath(path);
            ILink link = null;
            // A path counts as renamed only when a different registered path matches and stores a
            // non-null link.
            var renamed = (delegatedPath != null && !delegatedPath.Equals(path)
                && _paths.TryGetValue(delegatedPath, out link) && link != null);
            var newPath = path;

            if (renamed)
            {
                IFileSystemNode renamedNode = link.TargetNode;
                // Keeps the segments after the first GetDepth() ones. For example, with depth 2
                // and segments a, b, c, d, the segments c and d are appended to renamedNode.Path.
                var node = path.Segments.Skip(delegatedPath.GetDepth());

                newPath = FileSystemPath.CreatePath(renamedNode.Path, node.ToArray());
            }

            return Tuple.Create(renamed, newPath);
        }

        private FileSystemPath FindPath(FileSystemPath path)
        {
            var paths = _paths.Keys.Where(path.Contains).OrderBy(x => x.GetDepth());

            return paths.FirstOrDefault();
        }

        public void PathRenamed(IFileSystemNode changedNode, FileSystemPath oldPath, IFileSystemNode newNode)
        {
            if (!changedNode.IsLink)
            {
                return;
            }

            // TryAdd leaves any entry that already exists at the new path unchanged.
            _paths.TryRemove(oldPath, out var delegateNode);
            _paths.TryAdd(newNode.Path, newNode as ILink);
        }

        public void AddPath(IFileSystemNode changedNode)
        {
            _paths.TryAdd(changedNode.Path, changedNode as ILink);
            AddDelegate(changedNode);
        }

        private void AddDelegate(IFileSystemNode changedNode)
        {
            FileSystemPath key = changedNode.Path.AncestorPath;
            _delegates.TryGetValue(key, out BalancedBinaryTree<IFileSystemNode> value);

            // Builds a fresh tree instead of mutating the stored one. The update delegate unions
            // it with whatever tree is stored at that moment, so concurrent additions are kept.
            var tree = new BalancedBinaryTree<IFileSystemNode>();
            tree.AddRange(value ?? Enumerable.Empty<IFileSystemNode>());
            tree.Add(changedNode);

            _delegates.AddOrUpdate(key, tree, (path, balancedBinaryTree) =>
            {
                var newTree = new BalancedBinaryTree<IFileSystemNode>();
                newTree.AddRange(tree.Union(balancedBinaryTree));
                return newTree;
            });
        }

        public IFileSystemNode GetDelegate(FileSystemPath path)
        {
            // Returns null for an unknown path or a non-link entry.
            _paths.TryGetValue(path, out ILink value);
            return value;
        }

        public void RemovePath(IFileSystemNode changedNode)
        {
            _paths.TryRemove(changedNode.Path, out var node);
        }

        public bool ContainsPath(FileSystemPath path)
        {
            return _paths.ContainsKey(path);
        }

        public IEnumerable<IFileSystemNode> GetChildren(IFileSystemNode target)
        {
            // Children are keyed by AncestorPath, so a lookup matches only when target.Path equals
            // a child's AncestorPath.
            _delegates.TryGetValue(target.Path, out BalancedBinaryTree<IFileSystemNode> children);

            var enumerable = children ?? Enumerable.Empty<IFileSystemNode>();

            return enumerable;
        }
    }
}
