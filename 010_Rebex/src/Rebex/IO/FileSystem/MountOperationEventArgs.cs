/*
 * Carries the node and target path of a mount operation so handlers can read the node and change
 * where it is mounted. The constructor turns the original pair into a NodeBase and a NodePath.
 * Setting TargetPath also calls MarkChanged. CreateState builds a new pair from the original node
 * and the current TargetPath, converted back to a VfsPath.
 */
using System;
using Rebex.IO.FileSystem.Notifications;

namespace Rebex.IO.FileSystem
{
    internal class MountOperationEventArgs : FileSystemOperationEventArgs
    {
        private readonly Tuple<IVfsNode, VfsPath> _original;
        private NodePath _targetPath;
        private NodeBase _node;

        internal MountOperationEventArgs(Tuple<IVfsNode, VfsPath> original)
        {
            if (original == null)
            {
                throw new ArgumentNullException(nameof(original));
            }

            _original = original;
            Node = VfsNodeExtensions.ToNode<NodeBase>(original.Item1);
            // A null VfsPath stays null instead of being converted, so a missing target makes it
            // through to CreateState unchanged.
            _targetPath = original.Item2 == null ? null : original.Item2.ToNodePath();
        }

        public NodeBase Node
        {
            get { return _node; }
            private set { _node = value; }
        }

        public NodePath TargetPath
        {
            get { return _targetPath; }
            set
            {
                _targetPath = value;
                MarkChanged();
            }
        }

        internal override OperationState CreateState()
        {
            // A null TargetPath is passed on as a null target path.
            return OperationState.Create<Tuple<IVfsNode, VfsPath>>(Tuple.Create<IVfsNode, VfsPath>(_original.Item1, TargetPath == null ? null : TargetPath.ToVfsPath()));
        }
    }
}
