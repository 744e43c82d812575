/*
 * Looks up virtual file system nodes by path, singly or in batches, optionally typed, checks
 * existence by path or by node, and returns the root directory.
 */
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	internal interface IVfsNodeResolver
	{
		IEnumerable<IVfsNode> GetNodes(IEnumerable<VfsPath> nodePaths);

		IEnumerable<TNode> GetNodes<TNode>(IEnumerable<VfsPath> nodePaths) where TNode : class, IVfsNode;

		IVfsNode GetNode(VfsPath nodePath);

		TNode GetNode<TNode>(VfsPath nodePath) where TNode : class, IVfsNode;

		bool Exists(VfsPath nodePath);

		bool Exists(IVfsNode node);

		IVfsDirectory GetRootDirectory();
	}
}
