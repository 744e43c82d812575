/*
 * Each method here resolves a NodePath to a node with GetNode and passes it to the node-based
 * overload of the same operation, so path callers and node callers share one implementation. The
 * Move overloads check their path arguments for null before any lookup. The other overloads pass
 * paths to GetNode without checking them. All members are virtual, so a derived file system can
 * override either form.
 */
using System;
using Rebex.IO.FileSystem;

namespace FileSystemDocumentationExamples.Howto
{
    internal abstract partial class FileSystemBase
    {
        public virtual long GetNodeSize(NodePath nodePath)
        {
            NodeBase node = GetNode(nodePath);
            return GetNodeSize(node);
        }

        public virtual NodeAttributes GetNodeAttributes(NodePath nodePath)
        {
            NodeBase node = GetNode(nodePath);
            return GetNodeAttributes(node);
        }

        public virtual NodeTimeInfo GetNodeTimeInfo(NodePath nodePath)
        {
            NodeBase node = GetNode(nodePath);
            return GetNodeTimeInfo(node);
        }

        public virtual NodeContent GetNodeContent(NodePath nodePath, NodeContentParameters contentParameters)
        {
            NodeBase node = GetNode(nodePath);
            return GetNodeContent(node, contentParameters);
        }

        /// <summary>
        /// Only the source is resolved by path, because the target is already a node.
        /// </summary>
        public virtual NodeBase CopyTo(NodePath sourcePath, NodeBase targetNode)
        {
            NodeBase sourceNode = GetNode(sourcePath);
            return CopyTo(sourceNode, targetNode);
        }

        /// <summary>
        /// Only the target is resolved by path, because the source is already a node.
        /// </summary>
        public virtual NodeBase CopyTo(NodeBase sourceNode, NodePath targetPath)
        {
            NodeBase targetNode = GetNode(targetPath);
            return CopyTo(sourceNode, targetNode);
        }

        /// <summary>
        /// Both paths are checked before either lookup, so a null argument throws
        /// ArgumentNullException naming that parameter before GetNode is called.
        /// </summary>
        public virtual NodeBase Move(NodePath nodeToMove, NodePath newParentNodePath)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException("nodeToMove");
            }

            if (newParentNodePath == null)
            {
                throw new ArgumentNullException("newParentNodePath");
            }

            // The source is resolved before the new parent, so a failed lookup of the source is
            // reported first.
            NodeBase node = GetNode(nodeToMove);
            NodeBase newParent = GetNode(newParentNodePath);
            return Move(node, newParent);
        }

        /// <summary>
        /// newParent is not checked here and goes straight to the node-based Move.
        /// </summary>
        public virtual NodeBase Move(NodePath nodeToMove, NodeBase newParent)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException("nodeToMove");
            }

            NodeBase node = GetNode(nodeToMove);
            return Move(node, newParent);
        }

        public virtual NodeBase Move(NodeBase nodeToMove, NodePath newParentNodePath)
        {
            if (newParentNodePath == null)
            {
                throw new ArgumentNullException("newParentNodePath");
            }

            NodeBase newParent = GetNode(newParentNodePath);
            return Move(nodeToMove, newParent);
        }

        /// <summary>
        /// newName is passed to the node-based Rename without any checks.
        /// </summary>
        public virtual NodeBase Rename(NodePath nodePath, string newName)
        {
            NodeBase node = GetNode(nodePath);
            return Rename(node, newName);
        }
    }
}
